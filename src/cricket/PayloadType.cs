namespace cricket
{
	/// <summary>
	/// Assigns each video codec name a fixed payload type number.
	/// </summary>
	public enum PayloadType
	{
		H261_PAYLOAD = 31,
		H263_PAYLOAD = 98,
		H264_PAYLOAD = 97
	}
}
