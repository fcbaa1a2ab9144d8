/// <summary>
/// The three resources, numbered from one; storage slots use the number less one.
/// </summary>
public enum ResourceType
{
    Wood = 1,
    Flour = 2,
    Hay = 3
}
