/*
 * Reads and writes app data as XML files under LORDEROServices on external storage, through one
 * generic Save and Load pair built on XmlSerializer. Save creates any missing folders first. Each
 * file name comes from its arguments: lists by name, customer code and id; queued records by name
 * and a millisecond time stamp; reports by phone, driver and report time. Readers of optional
 * files return an empty list or defaults when the file is missing, while the record and report
 * readers expect the file to exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using JalriZo.WebService;

namespace JalriZo
{
	/// <summary>
	/// XML files under LORDEROServices/ on external storage: saved lists, queued event and HOS
	/// records, camera settings and reports.
	/// </summary>
	public static class SerializeTools
	{
		private static string Root {
			// Evaluated on every use, so paths follow the current external storage directory.
			get { return Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/"; }
		}

		private static void Save<T> (T obj, string path)
		{
			// Creating the parent folder first lets callers save into new folders; StreamWriter
			// overwrites an existing file.
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			using (var sw = new StreamWriter (path))
				new XmlSerializer (typeof(T)).Serialize (sw, obj);
		}

		private static T Load<T> (string path)
		{
			// A missing file throws FileNotFoundException, and XML that does not match T makes
			// Deserialize throw InvalidOperationException.
			using (var sr = new StreamReader (path))
				return (T)new XmlSerializer (typeof(T)).Deserialize (sr);
		}

		private static string ListPath (string name, string custCode, string custId)
		{
			// For example, "Vehicles", code ABC and id 7 give Lists/Vehicles_ABC_7.xml, so each
			// customer keeps separate lists.
			return Root + string.Format ("Lists/{0}_{1}_{2}.xml", name, custCode, custId);
		}

		#region yard and vehicle lists
		public static void serializeYardList (List<Yard> yards, string custCode, string custId)
		{
			Save (yards, ListPath ("Yards", custCode, custId));
		}

		// A list not saved yet reads as empty.
		public static List<Yard> deserializeYardList (string custCode, string custId)
		{
			string path = ListPath ("Yards", custCode, custId);
			return File.Exists (path) ? Load<List<Yard>> (path) : new List<Yard> ();
		}

		public static void serializeVehicleList (List<Vehicle> vehicles, string custCode, string custId)
		{
			Save (vehicles, ListPath ("Vehicles", custCode, custId));
		}

		public static List<Vehicle> deserializeVehicleList (string custCode, string custId)
		{
			string path = ListPath ("Vehicles", custCode, custId);
			return File.Exists (path) ? Load<List<Vehicle>> (path) : new List<Vehicle> ();
		}
		#endregion

		#region event queues
		public static string EventPath {
			// EventService scans this folder and deletes each file once it is sent.
			get { return Root + "Events/"; }
		}

		public static string HosPath {
			get { return Root + "HosEvents/"; }
		}

		public static void serializeEventRecord (evntRecord record, string name, DateTime time)
		{
			// The millisecond stamp keeps records with the same name apart unless two are saved
			// within the same millisecond.
			Save (record, EventPath + string.Format ("{0}_{1:yyyyMMddHHmmssfff}.xml", name, time));
		}

		public static void serializeHosRecord (HosEvent record, string name, DateTime time)
		{
			Save (record, HosPath + string.Format ("{0}_{1:yyyyMMddHHmmssfff}.xml", name, time));
		}

		public static evntRecord deserializeEventRecord (string path)
		{
			return Load<evntRecord> (path);
		}

		public static HosEvent deserializeHosRecord (string path)
		{
			return Load<HosEvent> (path);
		}
		#endregion

		/// <summary>
		/// Serializes through a string using the object's runtime type, not a declared type; a null
		/// obj throws at GetType.
		/// </summary>
		public static XmlDocument SerializeToXmlDocument (object obj)
		{
			XmlDocument doc = new XmlDocument ();
			using (var sw = new StringWriter ()) {
				new XmlSerializer (obj.GetType ()).Serialize (sw, obj);
				doc.LoadXml (sw.ToString ());
			}
			return doc;
		}

		#region camera settings
		// Missing file: 640x480 pictures, one every 200 m, quality 80, kept 24 hours.
		public static CamSetData deserializeCameraSettings (string path)
		{
			if (!File.Exists (path))
				return new CamSetData { Hours = 24, Interval = 200, Quality = 80, Width = 640, Height = 480 };
			return Load<CamSetData> (path);
		}

		public static void serializeCameraSettings (CamSetData settings, string path)
		{
			Save (settings, path);
		}
		#endregion

		#region reports
		// Writes LORDEROServices/<phone>/<driver>/Report<reportTime>.xml and returns its path.
		public static string serializeReport (ReportData report, string reportTime, string phone, string driver)
		{
			// For example, phone 12, driver D and reportTime T give
			// LORDEROServices/12/D/ReportT.xml; saving the same report again overwrites this file,
			// which is how Send records it as sent.
			string path = Root + string.Format ("{0}/{1}/Report{2}.xml", phone, driver, reportTime);
			Save (report, path);
			return path;
		}

		public static ReportData deserializeReport (string path)
		{
			return Load<ReportData> (path);
		}
		#endregion
	}
}
