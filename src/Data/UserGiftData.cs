/// <summary>
/// A daily gift: its amount, its day in the week's table and its kind.
/// </summary>
public class UserGiftData
{
    public int amount;
    public int index;
    public int type;

    public UserGiftData(int amount, int index, int type)
    {
        this.amount = amount;
        this.index = index;
        this.type = type;
    }
}
