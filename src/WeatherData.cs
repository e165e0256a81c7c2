using System;

namespace JalriZo
{
	/// <summary>
	/// The weather patrol report that the SepWxRpt tabs fill.
	/// </summary>
	public class WeatherData
	{
		public DateTime fromTime;
		public int percipitationType;
		public int percipitationLvl;
		public int windStrength;
		public int windDirection;
		public int visibility;
		public int cloudCondition;
		public int fogLvl;
		public int drifting;
		public int roadCondition;
		public int roadCondition2;
	}
}
