namespace cricket
{
	/// <summary>
	/// Session kinds valued as distinct bits, with ENone as zero.
	/// </summary>
	public enum AudioVideoSessionType
	{
		ENone = 0,
		EAudio = 1,
		EAudioSecure = 2,
		EAudioVideo = 4,
		EAudioVideoTV = 8
	}
}
