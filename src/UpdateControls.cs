using Android.Widget;

namespace JalriZo
{
	/// <summary>
	/// The controls of one update panel on the report update screen.
	/// </summary>
	public class UpdateControls
	{
		public EditText updateDate;
		public EditText updateTime;
		public EditText description;
		public Button now;
		public Button delete;
	}
}
