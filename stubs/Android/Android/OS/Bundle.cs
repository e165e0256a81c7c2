// Stands in for android.os.Bundle: a key/value map of saved state and intent extras.
using System.Collections.Generic;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Map = new Dictionary<string, object> ();
	}
}
