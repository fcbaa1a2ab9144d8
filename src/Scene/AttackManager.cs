/// <summary>
/// Runs an attack and counts the stars won.
/// </summary>
public class AttackManager : Singleton<AttackManager>
{
    public int stars;

    /// <summary>
    /// The fourth star: the attacker has taken enough of the loot.
    /// </summary>
    public void FourthStarGainEvent()
    {
        stars++;
    }
}
