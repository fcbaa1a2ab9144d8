/// <summary>
/// The answer passed to callbacks: a code (200 or the error text), the body and a message.
/// </summary>
public class ServerResponseData
{
    public object responseCode;
    public object responseData;
    public string responseMsg;
}
