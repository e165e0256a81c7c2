// Stands in for Google Play services' common API (Xamarin.GooglePlayServices.Basement: Android.Gms.Common): the services are installed and current on this device.
using Android.App;
using System.Linq;
using Android.Content;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0, ServiceMissing = 1, ServiceVersionUpdateRequired = 2, ServiceDisabled = 3;
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();
		public int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;
		public bool IsUserResolvableError (int errorCode) => errorCode >= ConnectionResult.ServiceMissing && errorCode <= ConnectionResult.ServiceDisabled;
		public string GetErrorString (int errorCode) =>
			new[] { "SUCCESS", "SERVICE_MISSING", "SERVICE_VERSION_UPDATE_REQUIRED", "SERVICE_DISABLED" }.ElementAtOrDefault (errorCode) ?? "UNKNOWN_ERROR_CODE";
		/// <summary>
		/// Gives a bare alert with the error string as its message, while the library's dialog also
		/// offers a button that resolves the error.
		/// </summary>
		public Dialog GetErrorDialog (Activity activity, int errorCode, int requestCode) =>
			IsUserResolvableError (errorCode) ? new AlertDialog.Builder (activity).SetMessage (GetErrorString (errorCode)).Create () : null;
	}

	public static class GooglePlayServicesUtil
	{
		public static int IsGooglePlayServicesAvailable (Context context) => GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable (context);
		public static bool IsUserRecoverableError (int errorCode) => GoogleApiAvailability.Instance.IsUserResolvableError (errorCode);
		public static string GetErrorString (int errorCode) => GoogleApiAvailability.Instance.GetErrorString (errorCode);
	}

	public class ErrorDialogFragment : DialogFragment
	{
		Dialog dialog;
		public static ErrorDialogFragment NewInstance (Dialog dialog) => new ErrorDialogFragment { dialog = dialog };
		/// <summary>
		/// Shows the dialog here and returns no view, while the library class returns it from
		/// OnCreateDialog.
		/// </summary>
		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			dialog?.Show ();
			return null;
		}
	}
}
