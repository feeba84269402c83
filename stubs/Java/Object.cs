// Stand-in for Mono.Android's Java.Lang.Object and Android.Runtime.IJavaObject: the base of every
// Java peer. Here a peer is a plain .NET object with a handle number for identity. A peer of an
// object on the Java side (a binding such as ComAlipay's DeviceInfo) is made from a JNI handle instead
// and holds a global reference in JNIEnv's table (stubs/Android/Runtime.cs).
using System;
using System.Reflection;
using System.Threading;
using Android.Runtime;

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
			Handle = NewHandle();
		}

		/// <summary>The peer of a Java object: keeps a global reference to it, taking over a local one.</summary>
		protected Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef(handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef(handle);
			JNIEnv.SetPeer(this);
		}

		internal static IntPtr NewHandle() => new IntPtr(Interlocked.Increment(ref nextHandle));

		public IntPtr Handle { get; protected set; }

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof(Object);

		/// <summary>The peer of the Java object behind handle: the one already made, else a new T (an
		/// interface's or abstract class's Invoker).</summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JNIEnv.PeerOf(handle);
			if (peer != null)
			{
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef(handle);
				return (T)(object)peer;
			}
			var type = typeof(T).IsInterface || typeof(T).IsAbstract ? typeof(T).Assembly.GetType(typeof(T).FullName + "Invoker") : typeof(T);
			return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T>(handle, transfer);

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
