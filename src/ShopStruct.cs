/// <summary>
/// A shop item as the network layer reports it.
/// </summary>
public class ShopStruct
{
}
