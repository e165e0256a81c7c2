namespace JalriZo
{
	/// <summary>
	/// Camera settings kept in LORDEROServices/CameraSettings/Settings.xml.
	/// </summary>
	public class CamSetData
	{
		public int Hours;
		public int Interval;
		public int Quality;
		public int Width;
		public int Height;
	}
}
