// Stands in for android.webkit.WebView: loads app assets by url; JavaScript it is given is printed "[web] script", not run.
using System.IO;
using Android.Content;
using DeviceHost;

namespace Android.Webkit
{
	public interface IValueCallback { }

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
	}

	public class WebView : Views.View
	{
		const string Asset = "file:///android_asset/";
		string url;

		public WebView (Context context) : base (context) { }
		public WebSettings Settings { get; } = new WebSettings ();

		public void LoadUrl (string url)
		{
			if (url.StartsWith ("javascript:"))
				Run (url.Substring (11));
			else
				this.url = !url.StartsWith (Asset) || File.Exists (Path.Combine (Host.AssetsDir, url.Substring (Asset.Length))) ? url : "error net::ERR_FILE_NOT_FOUND " + url;
		}

		/// <summary>
		/// resultCallback is never called in this stub, while Android hands it the script's result.
		/// </summary>
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => Run (script);

		void Run (string script)
		{
			if (Settings.JavaScriptEnabled)
				Host.Print ("[web] " + script);
		}

		public override string HostDescribe () => url;
	}
}
