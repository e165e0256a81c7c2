namespace JalriZo
{
	/// <summary>
	/// The driver logged in on this device.
	/// </summary>
	public static class DriverInfo
	{
		public static string DriverName;
	}
}
