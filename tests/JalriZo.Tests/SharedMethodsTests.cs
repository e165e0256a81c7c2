/*
 * Tests the static helpers in SharedMethods: clearing the DCD status files, building the device
 * name, choosing storage buckets per customer code, and loading a bitmap with downsampling. The
 * static constructor sets EXTERNAL_STORAGE to a fresh temp folder only when it is still unset, so
 * every test class in the process shares one storage root. The DCD folder and the message log that
 * the bitmap test reads are both created under that root.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Build = Android.OS.Build;
using JalriZo;
using Xunit;

public class SharedMethodsTests
{
	// In-process tests share one external storage folder, set before Connections starts its log there
	static SharedMethodsTests()
	{
		// Whichever test class runs first chooses the folder, and every later class reuses it, so
		// the log that Connections opens never moves.
		if (Storage == null)
			Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.Combine(Path.GetTempPath(), "lordero-lib-" + Guid.NewGuid().ToString("N")));
	}
	static string Storage => Environment.GetEnvironmentVariable("EXTERNAL_STORAGE");

	static string Image(int w, int h, ImageFormat format)
	{
		// The file is a blank bitmap with no extension, so the loader has to decode it by content
		// rather than by file name.
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		using (var bmp = new System.Drawing.Bitmap(w, h))
			bmp.Save(path, format);
		return path;
	}

	[Fact]
	public void ClearDCDfiles_RemovesStatusFiles_ZeroesSpeed()
	{
		var dir = Path.Combine(Storage, "LORDEROServices/DCDstatus");
		Directory.CreateDirectory(dir);
		foreach (var f in new[] { "plow.bin", "GPS.bin", "handcode.bin", "other.bin" })
			File.WriteAllBytes(Path.Combine(dir, f), new byte[] { 1 });
		DCDstatus.vehicleSpeed = 60;
		SharedMethods.clearDCDfiles();
		// Only the plow, GPS and handcode files are deleted, and any other file in the folder is
		// kept.
		Assert.Equal(new[] { "other.bin" }, Directory.GetFiles(dir).Select(Path.GetFileName));
		Assert.Equal(0, DCDstatus.vehicleSpeed);
	}

	[Fact]
	public void GetDeviceName_JoinsManufacturerAndModel()
	{
		Assert.Equal(Build.Manufacturer + " " + Build.Model, SharedMethods.getDeviceName());
	}

	[Fact]
	public void Buckets_PerCustomerCode()
	{
		// Each tuple holds a customer code, the photo bucket expected for it and the report bucket
		// expected for it, and the last row expects the unsuffixed names.
		var expected = new[] { ("JALRAREL", "photopickupyork", "reportbucketyork"), ("RICH", "photopickuprich", "reportbucketrich"), ("DEMO", "photopickup", "reportbucket") };
		foreach (var (code, photo, report) in expected)
		{
			Connections.customerCode = code;
			Assert.Equal(photo, SharedMethods.GetCustomerBucket());
			Assert.Equal(report, SharedMethods.GetReportBucket());
		}
	}

	[Fact]
	public void LoadAndResizeBitmap_SampleSizeFromShorterSide()
	{
		// Both sides shrink by the same factor. 400×300 requested at 200×75 gives 100×75, which is
		// a factor of 4 (300/75). The portrait case works the same way, 300/75 = 4, giving 75×100,
		// and an image smaller than the request keeps its size.
		var landscape = Image(400, 300, ImageFormat.Jpeg).LoadAndResizeBitmap(200, 75);
		Assert.Equal((100, 75), (landscape.Width, landscape.Height));
		var portrait = Image(300, 400, ImageFormat.Png).LoadAndResizeBitmap(75, 200);
		Assert.Equal((75, 100), (portrait.Width, portrait.Height));
		var small = Image(40, 30, ImageFormat.Jpeg).LoadAndResizeBitmap(100, 100);
		Assert.Equal((40, 30), (small.Width, small.Height));
	}

	[Fact]
	public void LoadAndResizeBitmap_NullWhenNotDecoded_FailureLogged()
	{
		var junk = Path.GetTempFileName();
		File.WriteAllText(junk, "not an image");
		// A text file that cannot be decoded gives null.
		Assert.Null(junk.LoadAndResizeBitmap(100, 100));
		// a failure inside (here a zero target size) goes to the message log
		Assert.Null(Image(40, 30, ImageFormat.Jpeg).LoadAndResizeBitmap(0, 0));
		// The logged text must contain the standard division-by-zero message, which shows the
		// exception was caught and written to the log rather than thrown to the caller.
		Assert.Contains(new DivideByZeroException().Message, File.ReadAllText(Connections.messLog.GetDtFileName()));
	}
}
