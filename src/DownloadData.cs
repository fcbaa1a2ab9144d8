/// <summary>
/// Holds an image URL and the key naming its saved file.
/// </summary>
public class DownloadData
{
    public string url;
    public string pathInitial;

    public DownloadData(string urlNew,string pathNew)
    {
        url = urlNew;
        pathInitial = pathNew;
    }
}
