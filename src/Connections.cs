/*
 * Holds process-wide static state that activities and services read and write directly. It covers
 * the session identity decoded from the key file, device and service flags, camera settings, GPS
 * readings, route and dispatch state, and the path of a report to open. No field is locked, so
 * values written by EventService's thread and by the login worker are read later on the UI thread.
 * Fields fill in order: ReadKey sets the customer fields, login sets driver, truck and devID, and
 * only then do the services that build requests from them start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using JalriZo.WebService;

namespace JalriZo
{
	/// <summary>
	/// Shared static state for the whole process: session, settings, device and route state.
	/// </summary>
	public static class Connections
	{
		/// <summary>
		/// Created on first use of the class; every Flush call from any screen or service goes to
		/// this one log file.
		/// </summary>
		public static MessLog messLog = new MessLog (Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Logs/Messages.log");
		public static string version = typeof(Connections).Assembly.GetName ().Version.ToString ();
		public static List<Activity> activityLst = new List<Activity> ();
		/// <summary>
		/// The current report's picture files; LorderoReport.Load replaces this list, and
		/// ImageAdapter counts and reads it.
		/// </summary>
		public static List<FileInfo> Pictures = new List<FileInfo> ();
		public static List<string> Messages = new List<string> ();
		/// <summary>
		/// Messages from GetDriverEvents are appended here, one per line.
		/// </summary>
		public static string SMSlog = "";

		//session and settings
		public static string customerCode;
		/// <summary>
		/// Kept as text and converted with Convert.ToInt32 each time a Request is built.
		/// </summary>
		public static string customerId;
		public static string User;
		public static string description;
		public static string server;
		public static string encryptedKey;
		public static string driver;
		public static string truck;
		/// <summary>
		/// Read from the key's handcode field and also used as the first folder of report file and
		/// upload paths.
		/// </summary>
		public static int phone;
		public static int devID;
		public static int yardID;
		public static int yardSelected;
		public static List<Vehicle> VehicleList = new List<Vehicle> ();
		public static bool OfflineLogin;
		public static bool adbOn;

		//services and device
		public static bool ReadUsbServiceRunning;
		public static bool PhotoServiceRuning;
		public static bool eventServiceRunning;
		public static bool IsCharging;
		public static int signalStrl;
		public static string NetworkType;
		public static int ScreenWidth;
		public static int ScreenHeight;
		public static int Rotation;
		public static bool ScreenToutch;

		//camera
		public static int hour;
		public static int interval;
		public static int Quality;
		public static int Width;
		public static int Height;

		//gps
		public static decimal gpsLat;
		public static decimal gpsLong;
		public static double gpsAccuracy;
		public static double direction;
		public static int GpsSpeed;

		//routes and events
		public static bool dispatch;
		/// <summary>
		/// Replaced by the service's latest answer on every EventService poll.
		/// </summary>
		public static DriverEventInfo devntOut = new DriverEventInfo ();
		public static List<Route> routes;
		public static List<Route> routeList;
		public static int routeSelected;
		public static Route CurrentRoute;
		public static string operations;
		public static RouteTracker Router = new RouteTracker ();
		public static bool StartRouting;
		public static int nextWaypoint;
		public static bool tracking;
		public static bool trackDistance;
		public static double mRouteDistance;

		//reports
		public static string ReportPath = "";
		/// <summary>
		/// An existing file path in ReportPath makes LorderoReport open that saved report once and
		/// then reset the path to empty.
		/// </summary>
		public static bool WeatherAdd;
	}
}
