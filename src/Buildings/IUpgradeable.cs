/// <summary>
/// A building whose level can be raised.
/// </summary>
public interface IUpgradeable
{
}
