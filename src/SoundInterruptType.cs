/// <summary>
/// Lists four ways a sound may treat interruption, valued 0 through 3.
/// </summary>
public enum SoundInterruptType
{
    DontCare = 0,
    Interrupt = 1,
    DontInterrupt = 2,
    DontInterruptButInterruptOthers = 3
}
