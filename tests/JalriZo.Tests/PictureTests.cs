/*
 * Tests of the picture queue. PictureQueueTests drive FileUtil's record files directly, checking
 * their byte layout and how FindFirst ages records out. PictureTests run the app against the
 * servers collection. They count pictures by the status text, by the PhotoQueue folder and by the
 * objects in the store's buckets. A picture counts once whether it is still queued as a .rec file
 * or already uploaded, since an upload deletes its record.
 */
using System;
using System.IO;
using System.Linq;
using JalriZo;
using Launcher;
using Xunit;

public class PictureQueueTests
{
	/// <summary>
	/// Runs before any test here and points EXTERNAL_STORAGE at a new temporary folder when it is
	/// unset; the queue tests expect the queue to start and end empty.
	/// </summary>
	static PictureQueueTests()
	{
		if (Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") == null)
			Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.Combine(Path.GetTempPath(), "lordero-lib-" + Guid.NewGuid().ToString("N")));
	}

	/// <summary>
	/// Writes one record: a date, two ints, two bytes, a float, the picture length and the picture
	/// bytes, then appends the buffer to its file and closes it.
	/// </summary>
	static FileUtil Record(DateTime date, params byte[] picture)
	{
		var f = FileUtil.NewFile();
		f.Add(date);
		f.Add(451234567);
		f.Add(-794500000);
		f.Add((byte)40);
		f.Add((byte)72);
		f.Add(3.5f);
		f.Add(picture.Length);
		f.Add(picture);
		f.Append(f.byteArray);
		f.Close();
		return f;
	}

	[Fact]
	public void Record_IsDateIntsBytesFloat_PictureLengthAtByte20()
	{
		var d = DateTime.UtcNow;
		var written = Record(d, 0xFF, 0xD8, 0xFF);
		var r = FileUtil.FindFirst(TimeSpan.FromHours(1));
		FileUtil.Delete(r.fileName);
		Assert.Equal(written.fileName, r.fileName);
		// Worked through: each date field takes one byte, with the year less 2000. Ints go
		// little-endian, so 451234567 (0x1AE54B07) is 07 4B E5 1A and -794500000 is 60 E4 A4 D0,
		// and 3.5f is 00 00 60 40. The length 3 starts at byte 6+4+4+1+1+4 = 20, and the picture
		// at 24.
		Assert.Equal(new byte[] { (byte)(d.Year - 2000), (byte)d.Month, (byte)d.Day, (byte)d.Hour, (byte)d.Minute, (byte)d.Second,
			0x07, 0x4B, 0xE5, 0x1A, 0x60, 0xE4, 0xA4, 0xD0, 40, 72, 0, 0, 0x60, 0x40, 3, 0, 0, 0, 0xFF, 0xD8, 0xFF }, r.RecordBuf);
		// With its only record deleted, the queue is empty.
		Assert.Null(FileUtil.FindFirst(TimeSpan.FromHours(1)));
	}

	[Fact]
	public void FindFirst_DropsRecordsOlderThanSpan_ReturnsOldestLeft()
	{
		var stale = Record(DateTime.UtcNow.AddHours(-3), 1);
		var first = Record(DateTime.UtcNow, 2);
		var second = Record(DateTime.UtcNow, 3);
		// The 3-hour-old record is outside the 2-hour span, so FindFirst deletes it and returns
		// the oldest record left.
		var r = FileUtil.FindFirst(TimeSpan.FromHours(2));
		Assert.Equal(first.fileName, r.fileName);
		Assert.False(File.Exists(stale.fileName));
		FileUtil.Delete(first.fileName);
		Assert.Equal(3, FileUtil.FindFirst(TimeSpan.FromHours(2)).RecordBuf.Last());
		// A zero span makes every record too old, so the last one is deleted and null comes back.
		Assert.Null(FileUtil.FindFirst(TimeSpan.Zero));
		Assert.False(File.Exists(second.fileName));
	}
}

namespace JalriZo.Tests
{
	[Collection("servers")]
	public class PictureTests
	{
		readonly Servers servers;
		public PictureTests(Servers servers) { this.servers = servers; }

		static string[] Files(string dir, string pattern) => Directory.Exists(dir) ? Directory.GetFiles(dir, pattern, SearchOption.AllDirectories) : new string[0];
		/// <summary>
		/// The handcode is the one all-digit folder name under LORDEROServices; Single throws when
		/// there is none or more than one.
		/// </summary>
		static string Handcode(string storage) => Directory.GetDirectories(Path.Combine(storage, "LORDEROServices")).Select(Path.GetFileName).Single(n => n.All(char.IsDigit));
		string[] Uploaded(string bucket, string pattern) => Files(Path.Combine(servers.StoreDir, bucket), pattern);
		/// <summary>
		/// Queued plus uploaded, so the count stays the same across an upload.
		/// </summary>
		int Pictures(string storage) => Files(Path.Combine(storage, "LORDEROServices/PhotoQueue"), "*.rec").Length + Uploaded("photopickup", "*.xml._S3rver_object").Length;

		static void Pic(Device device, int count)
		{
			// Waits 3200, then checks the Pic counter in txtStatus.
			device.Run("wait 3200");
			Assert.Contains("txtStatus \"Route: N/A Pic:" + count + "\"", device.Screen);
		}

		/// <summary>
		/// Repeats one position, with only speed and bearing changing; the last value comes back as
		/// GpsAccuracy in the capture XML, as the upload test shows.
		/// </summary>
		static void Gps(Device device, int times, int speed, int bearing)
		{
			for (int i = 0; i < times; i++)
				device.Run($"gps 45.5 -75.25 {speed} {bearing} 4");
		}

		[Fact]
		public void Hold_QueuesOnePicturePerThreeSeconds_OnlyWithFixAndCharger()
		{
			var storage = Session.Commissioned(servers);
			using (var device = Session.LogIn(new Device(storage)))
			{
				int before = Pictures(storage);
				device.Run("power on");
				// Without a GPS fix this hold queues nothing, yet the Pic counter still rises to
				// 1.
				device.Run("hold frame");
				Assert.Equal(before, Pictures(storage));
				Pic(device, 1);
				device.Run("gps 45.5 -75.25");
				// Two holds within one wait queue only one record.
				device.Run("hold frame");
				device.Run("hold frame");
				Assert.Equal(before + 1, Pictures(storage));
				Pic(device, 2);
				// On battery a hold changes neither the counter nor the queue.
				device.Run("power off");
				device.Run("hold frame");
				Pic(device, 2);
				Assert.Equal(before + 1, Pictures(storage));
			}
		}

		[Fact]
		public void GpsFixes_PictureWhenMovingByDistanceAndHeading()
		{
			using (var device = Session.LoggedIn(servers))
			{
				device.Run("power on");
				// Four moving fixes are not enough, and the fifth brings the first picture.
				Gps(device, 4, 250, 90);
				Pic(device, 0);
				Gps(device, 1, 250, 90);
				Pic(device, 1);
				// Three stationary fixes and then one moving fix bring the next picture.
				Gps(device, 3, 0, 90);
				Gps(device, 1, 250, 90);
				Pic(device, 2);
				// A turn from 90 to 120 at speed 60 takes a picture, and a further turn to 140
				// does not.
				Gps(device, 1, 60, 120);
				Pic(device, 3);
				Gps(device, 1, 60, 140);
				Pic(device, 3);
				// Four stationary fixes on their own bring a picture, and a single moving fix
				// right after does not.
				Gps(device, 4, 0, 140);
				Pic(device, 4);
				Gps(device, 1, 250, 140);
				Pic(device, 4);
			}
		}

		[Fact]
		public void Upload_TwoQueuedTogether_EachSendsJpegToPhotosAndCaptureXmlToCustomerBucket_ThenDeletesRecord()
		{
			var storage = Session.Commissioned(servers);
			var queue = Path.Combine(storage, "LORDEROServices/PhotoQueue");
			var old = Uploaded("photopickup", "*.xml._S3rver_object");
			using (var device = Session.LogIn(new Device(storage), "Zoë Smith"))
			{
				device.Run("power on");
				device.Run("gps 45.5 -75.25 10 90 4");
				device.Run("hold frame");
				var rec = Files(queue, "*.rec").Single();
				// Copies the record under the next 19-digit name, so two records sit in the queue
				// together.
				File.Copy(rec, Path.Combine(queue, (long.Parse(Path.GetFileNameWithoutExtension(rec)) + 1).ToString("D19") + ".rec"));
				// Waits up to 60 times 500 for both records to leave the queue.
				for (int i = 0; i < 60 && Files(queue, "*.rec").Length > 0; i++)
					device.Run("wait 500");
			}
			var xmls = Uploaded("photopickup", "*.xml._S3rver_object").Except(old).ToArray();
			Assert.Equal(2, xmls.Length);
			foreach (var xml in xmls)
			{
				// The key is the path after the bucket name, less the store's suffix, and must be
				// public/DEMO/, the handcode and 17 digits.
				var key = xml.Substring(servers.StoreDir.Length + "/photopickup/".Length).Replace(".xml._S3rver_object", "");
				Assert.Matches($"^public/DEMO/{Handcode(storage)}/\\d{{17}}$", key);
				var jpg = File.ReadAllBytes(Path.Combine(servers.StoreDir, "photos", key + ".jpg._S3rver_object"));
				// FF D8 is the JPEG start-of-image marker.
				Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpg.Take(2));
				var text = System.Xml.Linq.XDocument.Load(xml).ToString();
				// The gps speed of 10 arrives as 36, a factor of 3.6, and the non-ASCII driver
				// name must come through unchanged.
				foreach (var part in new[] { "<lat>45.5</lat>", "<lon>-75.25</lon>", "<ber>90</ber>", "<speed>36</speed>", "<GpsAccuracy>4</GpsAccuracy>",
					"<customer>DEMO</customer>", "<user>Zoë Smith</user>", "<truck>T100</truck>", "<ObjKey>" + key + ".jpg</ObjKey>" })
					Assert.Contains(part, text);
			}
		}

		[Fact]
		public void CameraSetup_RefusesEmptyField_SavesIntervalThatTheDistanceRuleUses()
		{
			var storage = Session.Commissioned(servers);
			var file = Path.Combine(storage, "LORDEROServices/CameraSettings/Settings.xml");
			using (var device = Session.LogIn(new Device(storage)))
			{
				device.Run("power on");
				device.Run("tap frame");
				// The setup screen opens with an interval of 200.
				Assert.Contains("EditText txtInterval \"200\"", device.Screen);
				device.Run("type txtInterval");
				// An empty field is refused, and no settings file is written.
				Assert.Contains("[dialog] Camera Setup \"Please enter a number in every field\"", device.Run("tap btnSave"));
				Assert.False(File.Exists(file));
				device.Run("dialog Ok");
				device.Run("type txtInterval 50");
				device.Run("tap btnSave");
				Assert.Contains("(MainActivity)", device.Screen);
				// Back on the main screen, there must be exactly one TextureView.
				Assert.Single(device.Screen.Split('\n'), l => l.Trim() == "TextureView");
				Assert.Contains("<Interval>50</Interval>", File.ReadAllText(file));
				// With the interval at 50, five fixes at speed 20 are enough for one picture.
				Gps(device, 5, 20, 90);
				Pic(device, 1);
			}
		}

		[Fact]
		public void SendLogs_UploadsEachLogFileUnderHandcode_BeforeSayingSent_OnceEachTime()
		{
			var storage = Session.Commissioned(servers);
			using (var device = Session.LogIn(new Device(storage)))
			{
				device.Run("menu Send Logs");
				Session.Until(device, "[dialog] \"Log Files Sent\"");
				// Each file in the Logs folder is expected in the logs bucket under the name
				// handcode-filename.
				var logs = Files(Path.Combine(storage, "LORDEROServices/Logs"), "*").Select(f => Handcode(storage) + "-" + Path.GetFileName(f) + "._S3rver_object").ToList();
				Assert.NotEmpty(logs);
				Assert.All(logs, l => Assert.True(File.Exists(Path.Combine(servers.StoreDir, "logs", l)), l));
				device.Run("dialog OK");
				device.Run("menu Send Logs");
				Session.Until(device, "[dialog] \"Log Files Sent\"");
				// A second send must show a single dialog, not two stacked.
				Assert.Single(device.Screen.Split('\n'), l => l.StartsWith("[dialog]"));
			}
		}
	}
}
