using Analytics;
using UnityEngine;

namespace NordaVel.ThirdPartyHandler
{
	/// <summary>
	/// Writes the game's analytics events. No analytics service is reached: each event goes to the log.
	/// </summary>
	public class AnalyticsLogWriter : MonoSingleton<AnalyticsLogWriter>
	{
		public void LogTutorialAttackUsingPatthar()
		{
			Debug.Log("Analytics event " + EEvent.event_45_attack_using_5_patthar);
		}
	}
}
