// Stands in for android.media.MediaPlayer: plays raw resources of the app silently (the file must exist under Resources/raw).
using Android.Content;
using DeviceHost;

namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
		public static MediaPlayer Create (Context context, int resid)
		{
			Res.Check (resid, "raw");
			return new MediaPlayer ();
		}
	}
}
