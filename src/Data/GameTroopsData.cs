/// <summary>
/// An empty holder for a village's troop data, kept by ServerDataContainer.
/// </summary>
public class GameTroopsData
{
}
