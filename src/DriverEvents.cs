namespace JalriZo
{
	/// <summary>
	/// The truck's driver events from the fleet service (Connections.devntOut), shown in the
	/// main screen's status bar.
	/// </summary>
	public class DriverEvents
	{
		public int outOfBounds;
		public int outOfOpp;
		public int speedEvents;
		public int plan;
		public string routeName;
	}
}
