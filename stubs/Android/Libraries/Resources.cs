// Stands in for the resource-id classes of the libraries the app was built with (AWSSDK for Xamarin mobile, OsmSharp.Android.UI);
// the app's Resource.UpdateIdValues assigns their fields.
namespace AWSSDK_XMOBILE
{
	public class Resource
	{
		public class String
		{
			public static int ApplicationName, Hello;
		}
	}
}

namespace OsmSharp.Android.UI
{
	public class Resource
	{
		public class String
		{
			public static int library_name;
		}
	}
}
