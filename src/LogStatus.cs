namespace JalriZo
{
	/// <summary>
	/// Driver duty status: HOS codes and the logout.
	/// </summary>
	public static class LogStatus
	{
		public const int OffDuty = 1;
		public const int OnDuty = 4;

		// Records the off-duty HOS event for the driver and clears the driver.
		public static void LogoutEvent ()
		{
			SharedMethods.BuildHosEvent (OffDuty);
			Connections.driver = null;
			DriverInfo.DriverName = null;
		}
	}
}
