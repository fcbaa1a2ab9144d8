/// <summary>
/// The virtual gifts on offer, as the network layer reports them.
/// </summary>
public class VirtualGiftsStore
{
}
