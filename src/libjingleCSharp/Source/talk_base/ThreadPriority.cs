/*
 * Thread priorities with explicit values; inside this namespace the name resolves to this enum,
 * not to System.Threading.ThreadPriority.
 */
using System.Threading;

namespace libjingleCSharp.Source.talk_base
{
  /*** Refers to thread.h                                           SHA:f46cab6e2576db3986c0900be4247cf67e81be8a ***/
  public enum ThreadPriority
  {
    PRIORITY_NORMAL=0, 
    PRIORITY_IDLE=1,    
    PRIORITY_CRITICAL=2 
  };
  /*** @} end of Threads                                                                                        ***/
}
