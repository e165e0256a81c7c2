using Android.App;
using Android.OS;
using Android.Widget;
using JalriZo.WebService;

namespace JalriZo
{
	[Activity (Label = "Incident Report")]
	public class LorderoReport : Activity
	{
		public static ReportData rptData;
		public static TableLayout tblPpl;
		public static TableLayout tblUpdate;
		public static bool ReportWeather;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}
	}
}
