/*
 * Checks network reachability by pinging a server address in a coroutine and reports the result
 * through the coneectivityStat event. While the main app's CheckConnection flag is set, Update
 * calls checkConnect each frame, which starts MonitorConnectivity unless a check is already
 * running.
 */
using System;
using System.Collections;
using Analytics;
using UnityEngine;
using libjingleCSharp.Source.talk_base;
using TalkEventArgs = libjingleCSharp.Source.talk_base.TalkEventArgs;
using NordaVel.NetworkInterface;

namespace NordaVel.Utils
{
	public class CheckConnectivity : MonoSingleton<CheckConnectivity>
	{
		private string _pingAddress;
		private int _retryCount;
		private int _timeOutPeriod;
		/// <summary>
		/// Set while a check coroutine runs; checkConnect returns early while it is true, so only
		/// one check runs at a time.
		/// </summary>
		private bool connectionCheck = false;

		public EventHandler<TalkEventArgs.GenericEventArgs<bool>> coneectivityStat;
		
		public CheckConnectivity()
		{
			_pingAddress = ServerUrls.pingAddress;
		}

		void Update()
		{
			if(MainApp.m_mainApp != null)
			{
				if(MainApp.m_mainApp.CheckConnection == true)
				{
					checkConnect(2, 30);
				}
			}
		}

		public void checkConnect(int retryCountN = 2, int timeOut = 30)
		{
			if(connectionCheck == true)
			{
				return;
			}
			Debug.LogError("inside checkConnect Method. Going to Check >>>>>>");
			connectionCheck = true;
			_retryCount = retryCountN;
			_timeOutPeriod = timeOut;
			StartCoroutine("MonitorConnectivity");
		}

	    public IEnumerator MonitorConnectivity()
        {
            bool _nowConnected = false;
			
			Debug.LogError("inside MonitorConnectivity Method. Going to Check >>>>>>");
			
            for (int _rIter = 0; _rIter < _retryCount; ++_rIter)
            {
                var _ping = new Ping(_pingAddress);

                // Timeout is the sum of frame deltas, so with timeOut 30 a ping is abandoned after
                // about 30 seconds of frames.
                var _elapsedTime = 0.0f;

                //Wait for the ping to complete or timeout
                while (!_ping.isDone && _elapsedTime < _timeOutPeriod)
                {
                    _elapsedTime += Time.deltaTime;

                    yield return null;
                }

                // A try succeeds only if the ping finished within the timeout with a time other
                // than -1; the first success stops further tries.
                if (_ping.isDone && _ping.time != -1 && _elapsedTime < _timeOutPeriod)
                {
                    _nowConnected = true;
                    break;
                }
            }

            //Dispatch the event
			Debug.LogError("inside MonitorConnectivity Method. After Check Before Handler.>>>>>>");
			var handler = coneectivityStat;
			if (handler != null) handler(this, new TalkEventArgs.GenericEventArgs<bool>( _nowConnected));
			
			Debug.LogError("inside MonitorConnectivity Method. After Check After Handler.>>>>>>");
			
            yield return new WaitForEndOfFrame();
			
			// Reset only after the end-of-frame wait, so the next check can start no earlier than
			// the following frame.
			connectionCheck = false;
        }
	}	
}
