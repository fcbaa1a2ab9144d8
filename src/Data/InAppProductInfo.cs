/// <summary>
/// A store product as the store hands it: its id and the link to its offer image.
/// </summary>
public class InAppProductInfo
{
    private string productId;
    private string imageUrlLink;

    public InAppProductInfo(string productId, string imageUrlLink)
    {
        this.productId = productId;
        this.imageUrlLink = imageUrlLink;
    }

    public string getProductId()
    {
        return productId;
    }

    public string getImageUrlLink()
    {
        return imageUrlLink;
    }
}
