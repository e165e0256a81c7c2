// Stands in for android.os.Bundle: the saved state that OnCreate is given (none on this device).
namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }
}
