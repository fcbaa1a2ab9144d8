/// <summary>
/// The events that achievements count; the server numbers them, the first list slot being 2.
/// </summary>
public enum AchievementsEvents
{
}
