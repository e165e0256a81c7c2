// Stands in for java.lang.Object (Xamarin's Java.Lang.Object, base of every Android/Java peer type) and the java.lang exceptions the code throws or catches.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public virtual void Dispose () { }
	}

	public class Exception : System.Exception
	{
		public Exception (string message) : base (message) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException (string message) : base (message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException (string message) : base (message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException (string message) : base (message) { }
	}
}
