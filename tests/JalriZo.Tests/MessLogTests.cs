/*
 * Unit tests of MessLog's file naming, buffering and flushing, each writing under its own new
 * temporary folder.
 */
using System;
using System.IO;
using JalriZo;
using Xunit;

public class MessLogTests
{
	static string NewLog() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Messages.log");
	/// <summary>
	/// The day number that goes into the file name: the day of the month, or DayOfWeek plus one, so
	/// Sunday gives 1 and Saturday 7.
	/// </summary>
	static string Day(bool month) => (month ? DateTime.Now.Day : (int)DateTime.Now.DayOfWeek + 1).ToString();

	[Fact]
	public void FileName_CarriesDayOfWeekOrDayOfMonth()
	{
		var path = NewLog();
		var dir = Path.GetDirectoryName(path);
		// The fourth constructor argument picks the day of the month over the day of the week.
		Assert.Equal(Path.Combine(dir, "Messages" + Day(false) + ".log"), new MessLog(path, true, true, false, true).GetDtFileName());
		Assert.Equal(Path.Combine(dir, "Messages" + Day(true) + ".log"), new MessLog(path, true, true, true, true).GetDtFileName());
	}

	[Fact]
	public void ReachingMaxItems_FlushesWithVersionLine()
	{
		var path = NewLog();
		// With maxItems 3, the items are the Start Log entry, a and b. The third one flushes, so
		// Add returns 0 and the buffer is empty. The file then holds the version line, Start Log,
		// a and b.
		var log = new MessLog(path) { maxItems = 3 };
		Assert.Equal(1, log.Add("a"));
		Assert.Equal(0, log.Add("b"));
		Assert.Empty(log);
		var lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(path), "Messages" + Day(false) + ".log"));
		Assert.Equal(".....................  Version - " + typeof(MessLog).Assembly.GetName().Version, lines[0]);
		Assert.EndsWith(" - Start Log", lines[1]);
		Assert.EndsWith(" - b", lines[3]);
		Assert.Equal(4, lines.Length);
	}

	[Fact]
	public void AddToLast_ExtendsLastLineOrStartsOne()
	{
		var log = new MessLog(NewLog(), true);
		Assert.Equal(0, log.AddToLast("x"));
		Assert.Equal(1, log.AddToLast("y"));
		Assert.Single(log);
		Assert.EndsWith(" - xy", (string)log[0]);
	}

	[Fact]
	public void Flush_FormatsOnlyWithArguments_NoLeadMessageMeansNoVersionLine()
	{
		var path = NewLog();
		var log = new MessLog(path, false, false, false, true);
		log.Add("m");
		// A call with arguments is formatted, and one without is written as is, so {0} stays
		// literal. This constructor writes to the path itself, with no day in the name and no
		// version or Start Log lines.
		log.Flush("n={0}", 5);
		log.Flush("{0}");
		log.Add("z");
		log.Flush();
		var lines = File.ReadAllLines(path);
		Assert.Equal(4, lines.Length);
		Assert.EndsWith(" - m", lines[0]);
		Assert.EndsWith(" - n=5", lines[1]);
		Assert.EndsWith(" - {0}", lines[2]);
		Assert.EndsWith(" - z", lines[3]);
	}
}
