/*
 * Static flags decide which items go into an options menu. Item ids 0–5 are fixed, while the order
 * number counts only the items actually added, so hidden items leave no gaps. Send Logs, Logout
 * and Message Logs are always added.
 */
using Android.App;
using Android.Content;
using Android.Views;

namespace JalriZo
{
	internal class Permissions
	{
		public static bool truckStatus;
		public static bool Routing;
		public static bool weatherReports;
		public static bool ICreporting;
        public static bool FullDiag;
		public static bool CamPerms;
		
		public static IMenu checkPermissions(IMenu menu){
			
			// With only weatherReports set, Weather Report gets order 0, Send Logs 1, Logout 2 and
			// Message Logs 3.
			int Menu = 0;
			if(ICreporting){
				menu.Add(0, 0, Menu, "Incident Report");
				Menu++;
			}
			
			if(weatherReports){
				menu.Add(0, 1, Menu, "Weather Report");
				Menu++;
			}

			if(truckStatus){
				menu.Add(0, 2, Menu, "Truck Status");
				Menu++;
			}
			
			menu.Add(0, 3, Menu, "Send Logs");
			Menu++;
			menu.Add(0, 4, Menu, "Logout");
			Menu++;
			menu.Add(0, 5, Menu, "Message Logs");
			
			return menu;
		}
	}
}
