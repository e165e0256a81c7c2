// Stands in for Android.Util: Log (printed "[log] ..."), DisplayMetrics, ComplexUnitType, IAttributeSet.
using DeviceHost;

namespace Android.Util
{
	public enum ComplexUnitType { Sp = 2 }

	public interface IAttributeSet { }

	/// <summary>
	/// Fixed values in this stub, while Android reports the real screen's size and density.
	/// </summary>
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels => 1280;
		public int HeightPixels => 800;
		public float Density => 1;
	}

	public static class Log
	{
		static int Print (char level, string tag, string format, object[] args)
		{
			Host.Print ($"[log] {level}/{tag}: " + (args.Length == 0 ? format : string.Format (format, args)));
			return 0;
		}
		public static int Debug (string tag, string msg, params object[] args) => Print ('D', tag, msg, args);
		public static int Info (string tag, string msg, params object[] args) => Print ('I', tag, msg, args);
		public static int Error (string tag, string msg, params object[] args) => Print ('E', tag, msg, args);
	}
}
