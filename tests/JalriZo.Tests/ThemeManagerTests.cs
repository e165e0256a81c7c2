/*
 * Checks ThemeManager's switching by light level. UpdateTheme returns true only when the theme
 * actually changes, and checkTheme returns the style resource id for the current theme.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JalriZo;
using Xunit;

public class ThemeManagerTests
{
	[Fact]
	public void UpdateTheme_SwitchesAbove25Lux_ReportsOnlyChanges()
	{
		// Theme is static and shared between tests, so it is reset to a known start.
		ThemeManager.Theme = 0;
		// 26 is above 25 and switches the theme. 1000 keeps it, so the call returns false. 25 is
		// not above 25, so it switches to theme 2, and 3 stays on theme 2.
		Assert.True(ThemeManager.UpdateTheme(26));
		Assert.False(ThemeManager.UpdateTheme(1000));
		Assert.True(ThemeManager.UpdateTheme(25));
		Assert.Equal(2, ThemeManager.Theme);
		Assert.False(ThemeManager.UpdateTheme(3));
	}

	[Fact]
	public void CheckTheme_NightInLowLight_DayOtherwise_BothStylesExist()
	{
		// styles.xml is read from the test output folder to prove both style names are really
		// defined there.
		var styles = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "values", "styles.xml"))
			.Descendants("style").Select(s => (string)s.Attribute("name")).ToList();
		// Maps a resource id back to its field name in Resource.Style by reflection, and Single
		// fails if two styles share one id.
		string Name(int id) => typeof(Resource.Style).GetFields().Single(f => (int)f.GetValue(null) == id).Name;
		ThemeManager.UpdateTheme(10);
		Assert.Equal("NightTheme", Name(ThemeManager.checkTheme()));
		ThemeManager.UpdateTheme(30);
		Assert.Equal("DayTheme", Name(ThemeManager.checkTheme()));
		Assert.Contains("DayTheme", styles);
		Assert.Contains("NightTheme", styles);
	}
}
