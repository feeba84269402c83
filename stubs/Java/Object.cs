// Stand-in for Mono.Android's Java.Lang.Object and Android.Runtime.IJavaObject: the base of every
// Java peer. Here a peer is a plain .NET object with a handle number for identity.
using System;
using System.Threading;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject
	{
		static long nextHandle = 0x1000;

		public Object()
		{
			Handle = new IntPtr(Interlocked.Increment(ref nextHandle));
		}

		public IntPtr Handle { get; protected set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
