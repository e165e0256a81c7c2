// Stands in for android.speech.tts.TextToSpeech: an engine that says its text by printing "[speak] text".
using DeviceHost;
using Android.Content;
using System.Collections.Generic;

namespace Android.Speech.Tts
{
	public enum OperationResult { Stopped = -2, Error = -1, Success = 0 }
	public enum QueueMode { Flush = 0, Add = 1 }
	public enum LanguageAvailableResult { NotSupported = -2, Available = 0, CountryAvailable = 1, CountryVarAvailable = 2 }

	public class TextToSpeech : Java.Lang.Object
	{
		public interface IOnInitListener { void OnInit (OperationResult status); }

		bool ready;

		// The engine binds asynchronously; the listener hears OnInit(Success) on the UI thread.
		public TextToSpeech (Context context, IOnInitListener listener, string engine)
		{
			Host.Post (() => { ready = true; listener?.OnInit (OperationResult.Success); });
		}

		public LanguageAvailableResult IsLanguageAvailable (Java.Util.Locale loc) =>
			loc == null ? LanguageAvailableResult.NotSupported : string.IsNullOrEmpty (loc.Country) ? LanguageAvailableResult.Available : LanguageAvailableResult.CountryAvailable;

		public LanguageAvailableResult SetLanguage (Java.Util.Locale loc) => IsLanguageAvailable (loc);
		public OperationResult SetPitch (float pitch) => OperationResult.Success;
		public OperationResult SetSpeechRate (float rate) => OperationResult.Success;
		public void Shutdown () => ready = false;

		/// <summary>
		/// queueMode and params are ignored in this stub and the text is printed at once, while
		/// Android's Flush drops queued speech and Add queues after it.
		/// </summary>
		public OperationResult Speak (string text, QueueMode queueMode, IDictionary<string, string> @params)
		{
			if (!ready)
				return OperationResult.Error;
			Host.Print ("[speak] " + text);
			return OperationResult.Success;
		}
	}
}
