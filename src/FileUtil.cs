using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalriZo
{
	/// <summary>
	/// The picture record queue in LORDEROServices/PhotoQueue/: one file a record, named by its UTC
	/// ticks so names sort oldest first. A record is written to a .part file and renamed on Close,
	/// so a reader never sees it half written.
	/// </summary>
	public class FileUtil
	{
		private static string QueuePath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/PhotoQueue/";
		private List<byte> added = new List<byte> ();
		private FileStream fs;
		public string fileName;
		public byte[] RecordBuf;

		public byte[] byteArray {
			get { return added.ToArray (); }
		}

		public static FileUtil NewFile ()
		{
			Directory.CreateDirectory (QueuePath);
			FileUtil fu = new FileUtil { fileName = QueuePath + DateTime.UtcNow.Ticks.ToString ("D19") + ".rec" };
			fu.fs = new FileStream (fu.fileName + ".part", FileMode.Create);
			return fu;
		}

		// year - 2000, month, day, hour, minute, second
		public void Add (DateTime d)
		{
			Add (new byte[] { (byte)(d.Year - 2000), (byte)d.Month, (byte)d.Day, (byte)d.Hour, (byte)d.Minute, (byte)d.Second });
		}

		public void Add (int v)
		{
			Add (BitConverter.GetBytes (v));
		}

		public void Add (float v)
		{
			Add (BitConverter.GetBytes (v));
		}

		public void Add (byte v)
		{
			added.Add (v);
		}

		public void Add (byte[] v)
		{
			added.AddRange (v);
		}

		public void Append (byte[] bytes)
		{
			fs.Write (bytes, 0, bytes.Length);
		}

		public void Close ()
		{
			fs.Close ();
			File.Move (fileName + ".part", fileName);
		}

		/// <summary>
		/// The oldest record whose date (its first six bytes, UTC) is not older than span; older or
		/// undecodable records met on the way are deleted. Null when none is left.
		/// </summary>
		public static FileUtil FindFirst (TimeSpan span)
		{
			if (!Directory.Exists (QueuePath))
				return null;
			foreach (string f in Directory.GetFiles (QueuePath, "*.rec").OrderBy (n => n, StringComparer.Ordinal)) {
				byte[] buf = File.ReadAllBytes (f);
				DateTime d;
				try {
					d = new DateTime (buf [0] + 2000, buf [1], buf [2], buf [3], buf [4], buf [5]);
				} catch {
					d = DateTime.MinValue;
				}
				if (DateTime.UtcNow - d <= span)
					return new FileUtil { fileName = f, RecordBuf = buf };
				Delete (f);
			}
			return null;
		}

		public static void Delete (string fileName)
		{
			File.Delete (fileName);
		}
	}
}
