// Stands in for java.util.Locale, on the host's cultures.
using System.Globalization;
using System.Linq;

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		readonly CultureInfo culture;
		Locale (CultureInfo c) { culture = c; }
		public static Locale Default => new Locale (CultureInfo.CurrentCulture);
		public static Locale[] GetAvailableLocales () => CultureInfo.GetCultures (CultureTypes.SpecificCultures).Select (c => new Locale (c)).ToArray ();
		public string Country => culture.Name.Contains ("-") ? culture.Name.Substring (culture.Name.LastIndexOf ('-') + 1) : "";
		public string DisplayLanguage => CultureInfo.GetCultureInfo (culture.TwoLetterISOLanguageName).EnglishName;
		public override string ToString () => culture.Name.Replace ('-', '_');
	}
}
namespace Java.Text
{
	/// <summary>Imported by the app, not used: present so the import compiles.</summary>
	public class SimpleDateFormat { }
}
