namespace NordaVel.Structs
{
	/// <summary>
	/// What a request to the server is about; it goes with the request's form.
	/// </summary>
	public class EData
	{
		public EType type = EType.None;
		public string loadMapType;
		public string data;
		public EUrlType url;
		public string IsAttack;
		public OtherMapLoadType otherMapLoadType;
	}
}
