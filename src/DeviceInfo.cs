/// <summary>
/// Plain holder for app and device details: eight string properties, each settable and null until
/// assigned, with no validation.
/// </summary>
public class DeviceInfo
{
	public DeviceInfo ()
	{
	}

	public string AppName { get; set; }

	public string AppVersion { get; set; }

	public string Operator { get; set; }

	public string DeviceOEM { get; set; }

	public string DeviceOSVersion { get; set; }

	public string DeviceModel { get; set; }

	public string DeviceId { get; set; }

	public string AdvertisingId { get; set; }
}
