// Stand-in for Unity's Ping: sends a real ICMP echo through System.Net.NetworkInformation.Ping on a
// background task. time is the round trip in milliseconds, or -1 until done and on failure.
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        private int roundTrip = -1;
        private int done;

        public Ping(string address)
        {
            Task.Run(() => Send(address));
        }

        public bool isDone
        {
            get { return Volatile.Read(ref done) == 1; }
        }

        public int time
        {
            get { return isDone ? roundTrip : -1; }
        }

        private async Task Send(string address)
        {
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    PingReply reply = await ping.SendPingAsync(address);
                    if (reply.Status == IPStatus.Success)
                    {
                        roundTrip = (int)reply.RoundtripTime;
                    }
                }
            }
            catch (PingException)
            {
                // A failed ping is done, with time -1, as in Unity.
            }
            catch (ArgumentException)
            {
                // So is a ping to no address.
            }
            finally
            {
                Volatile.Write(ref done, 1);
            }
        }
    }
}
