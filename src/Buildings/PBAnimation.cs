/// <summary>
/// A clip of a PBAnimator as it is played: its name, how often it repeats and its speed.
/// </summary>
public class PBAnimation
{
    public string name;
    public int repeat;
    public float speed;
}
