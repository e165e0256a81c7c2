// Stands in for java.lang.Object (Xamarin's Java.Lang.Object): base of every Android/Java peer type.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public IntPtr Handle => IntPtr.Zero;
		public virtual void Dispose () { }
	}
}

namespace Java.Lang
{
	public class Exception : System.Exception
	{
		public Exception () { }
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
