/*
 * Supplies the report picture gallery with one ImageView per file in Connections.Pictures. It
 * reads the shared list on every call, so it follows whatever list the current report has loaded.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace JalriZo
{
	/// <summary>
	/// The report picture gallery: one image a file in Connections.Pictures.
	/// </summary>
	public class ImageAdapter : BaseAdapter
	{
		Context context;

		public ImageAdapter (Context c)
		{
			context = c;
		}

		public override int Count {
			get { return Connections.Pictures.Count; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// No item object is returned; callers work with positions only.
			return null;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// convertView is not reused: each call builds a new view and loads the file through
			// LoadAndResizeBitmap with 400 and 300.
			ImageView i = new ImageView (context);
			i.SetImageBitmap (Connections.Pictures [position].FullName.LoadAndResizeBitmap (400, 300));
			return i;
		}
	}
}
