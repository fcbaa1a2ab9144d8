/*
 * Event framework choices as bit flags, so several can be combined.
 */
using System;

namespace NordaVel.ThirdPartyHandler
{
	[Flags]
	public enum EEventFrameworks
	{
		eEventFrameworkFlurry = 0x1,
		eEventFrameworkAppslfyer = 0x2,
		eEventFrameworkCrashlytics = 0x4
	}
}
