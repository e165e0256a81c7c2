namespace JalriZo
{
	/// <summary>
	/// Truck status decoded by ReadUsbService from the DCD status files.
	/// </summary>
	public static class DCDstatus
	{
		//plow.bin
		public static bool plowDown, wingDown, towDown;
		public static byte AuxIO;
		//Spreader.bin
		public static bool spreadOnline, spreading;
		//Temp.bin
		public static bool tempOnline;
		public static double surfaceTemp, airTemp;
		//Engine.bin
		public static bool ecmOnline, hardBrake;
		public static int vehicleSpeed, engineRPM;
		//GPS.bin
		public static bool GPSOnline, IgnitionOn;
		public static int COG, SOG;
		public static double Latitude, Longitude;
		//GPS.bin and handcode.bin
		public static int dcdHandcode, lastHandCode;
		//cell.bin
		public static bool cellOnline, connectedToServer;
		public static int signalStrength;
	}
}
