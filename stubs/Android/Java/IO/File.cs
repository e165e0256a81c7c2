// Stands in for java.io.File and java.io.IOException.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string path) { Path = path; }
		public File (File parent, string child) { Path = System.IO.Path.Combine (parent.Path, child); }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public bool Exists () => System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
		public bool Mkdirs ()
		{
			if (Exists ())
				return false;
			// Throws when the folder cannot be made, whereas java.io.File.mkdirs returns false.
			System.IO.Directory.CreateDirectory (Path);
			return true;
		}
		public override string ToString () => Path;
	}

	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) { }
	}
}
