// Stands in for android.net.Uri (file: and tel: uris) and android.provider.MediaStore.
namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) => new Uri (uriString);
		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);
		public string Scheme => text.Contains (":") ? text.Substring (0, text.IndexOf (':')) : null;
		public string SchemeSpecificPart => text.Substring (text.IndexOf (':') + 1);
		/// <summary>
		/// This stub gives null for every uri that is not file:, while Android gives the path of
		/// any hierarchical uri.
		/// </summary>
		public string Path => Scheme == "file" ? text.Substring (7) : null;
		public override string ToString () => text;
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE", ExtraOutput = "output";
	}
}
