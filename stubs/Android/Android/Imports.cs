// Stands in for namespaces that app files import without using anything in them: one real type of each, empty, so the imports compile.
namespace Android.Bluetooth { public class BluetoothAdapter : Java.Lang.Object { } }
namespace Android.Renderscripts { public class RenderScript : Java.Lang.Object { } }
namespace Android.Support.V4.App { public class ActivityCompat : Java.Lang.Object { } }
namespace Android.Support.V4.Content { public class ContextCompat : Java.Lang.Object { } }
namespace Android.Support.V4.Widget { public class DrawerLayout : Java.Lang.Object { } }
namespace Org.Json { public class JSONObject : Java.Lang.Object { } }
namespace Java.Util.Zip { public class ZipEntry : Java.Lang.Object { } }
