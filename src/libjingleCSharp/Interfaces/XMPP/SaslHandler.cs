/*
 * Picks the best SASL mechanism from the offered names, given encryption, and creates it.
 */
using System.Collections.Generic;
using System;
using libjingleCSharp.Source.XMPP;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface SaslHandler
	{
		String ChooseBestSaslMecjanism(List<string> mechanisms, bool encrypted);

		SaslMechanism CreateSaslMechanism(String mechanism);
	}
}
