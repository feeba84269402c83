// Stand-in for Mono.Android's Android.Runtime JNI layer (JNIEnv, JValue, JniHandleOwnership,
// JNINativeWrapper, RegisterAttribute, JavaList<T>, JavaDictionary<K,V>), which generated bindings
// of Java libraries (ComAlipay) call. There is no Java VM here: JNIEnv keeps a table of handles
// to the Java side's objects (strings, classes, and instances of the Java stand-ins, such as
// stubs/Java/AlipayDeviceInfo.cs) and calls a stand-in's method by the Java class and method name
// that the binding looks up. A Java class is found as the stand-in type of the same full name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1
	}

	/// <summary>One argument of a JNI call.</summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] readonly int i;
		[FieldOffset(0)] readonly IntPtr l;

		public JValue(int value) { l = IntPtr.Zero; i = value; }

		public JValue(IntPtr value) { i = 0; l = value; }

		public JValue(IJavaObject value) { i = 0; l = JNIEnv.Expose(value); }

		internal object ToJava(Type parameterType) => parameterType == typeof(int) ? i : JNIEnv.Target(l);
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public static unsafe class JNIEnv
	{
		// handle -> the Java object it refers to, for local and global references alike
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		// the .NET peer of each Java object that has one
		static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();

		/// <summary>A new reference to a Java object.</summary>
		internal static IntPtr Add(object target)
		{
			if (target == null)
				return IntPtr.Zero;
			var handle = Java.Lang.Object.NewHandle();
			lock (refs)
				refs[handle] = target;
			return handle;
		}

		internal static object Target(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (refs)
				if (refs.TryGetValue(handle, out var target))
					return target is WeakReference peer ? peer.Target : target;
			throw new ArgumentException("JNI handle 0x" + handle.ToString("x") + " is not a live reference");
		}

		/// <summary>The Java object, releasing the caller's local reference if it hands it over.</summary>
		internal static object Take(IntPtr handle, JniHandleOwnership transfer)
		{
			var target = Target(handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef(handle);
			return target;
		}

		/// <summary>A peer made in .NET (a context) is its own Java object: its handle joins the table,
		/// weakly, when it first crosses to Java.</summary>
		internal static IntPtr Expose(IJavaObject value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (refs)
				if (!refs.ContainsKey(value.Handle))
					refs[value.Handle] = new WeakReference(value);
			return value.Handle;
		}

		internal static Java.Lang.Object PeerOf(IntPtr handle)
		{
			var target = Target(handle);
			return target as Java.Lang.Object ?? (peers.TryGetValue(target, out var peer) ? peer : null);
		}

		internal static void SetPeer(Java.Lang.Object peer) => peers.AddOrUpdate(Target(peer.Handle), peer);

		public static IntPtr NewGlobalRef(IntPtr jobject) => Add(Target(jobject));

		public static void DeleteGlobalRef(IntPtr jobject)
		{
			lock (refs)
				refs.Remove(jobject);
		}

		public static void DeleteLocalRef(IntPtr jobject) => DeleteGlobalRef(jobject);

		public static IntPtr ToLocalJniHandle(IJavaObject value) => Add(Target(Expose(value)));

		public static IntPtr NewString(string text) => Add(text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)Take(value, transfer);

		/// <summary>Loads the Java class by its name (a/b/C$D), as a global reference.</summary>
		public static IntPtr FindClass(string classname) =>
			Add(typeof(JNIEnv).Assembly.GetType(classname.Replace('/', '.').Replace('$', '+'))
				?? throw new TypeLoadException("java.lang.ClassNotFoundException: " + classname.Replace('/', '.')));

		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass(classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass(IntPtr jobject) => Add(Target(jobject).GetType());

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => ((Type)Target(clazz)).IsInstanceOfType(Target(obj));

		public static string GetClassNameFromInstance(IntPtr jobject) => Target(jobject).GetType().FullName.Replace('+', '$');

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => FindMethod(kls, name, signature, BindingFlags.Instance);

		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => FindMethod(kls, name, signature, BindingFlags.Static);

		// A method ID is the stand-in method's own handle; overloads differ by their number of parameters.
		static IntPtr FindMethod(IntPtr kls, string name, string signature, BindingFlags binding)
		{
			int count = 0;
			for (int k = 1; signature[k] != ')'; k++, count++)
			{
				while (signature[k] == '[')
					k++;
				if (signature[k] == 'L')
					k = signature.IndexOf(';', k);
			}
			var type = (Type)Target(kls);
			var method = type.GetMethods(binding | BindingFlags.Public).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count)
				?? throw new MissingMethodException("java.lang.NoSuchMethodError: " + type.FullName + "." + name + signature);
			return method.MethodHandle.Value;
		}

		static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var method = MethodBase.GetMethodFromHandle(RuntimeMethodHandle.FromIntPtr(jmethod));
			var parameters = method.GetParameters();
			var args = new object[parameters.Length];
			for (int k = 0; k < args.Length; k++)
				args[k] = parms[k].ToJava(parameters[k].ParameterType);
			try
			{
				return method.Invoke(method.IsStatic ? null : Target(jobject), args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		// A nonvirtual call runs the method of the class given; the Java stand-ins are not subclassed.
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => Add(Call(jobject, jmethod, null));
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Add(Call(jobject, jmethod, parms));
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Add(Call(jobject, jmethod, null));
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Add(Call(jobject, jmethod, parms));
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => Add(Call(IntPtr.Zero, jmethod, null));
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Add(Call(IntPtr.Zero, jmethod, parms));
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms);
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, parms);
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, parms);
		public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) => (double)Call(jobject, jmethod, null);
		public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (double)Call(jobject, jmethod, null);
	}

	/// <summary>A java.util.List crossing to .NET: FromJniHandle copies its items.</summary>
	public class JavaList<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
			handle == IntPtr.Zero ? null : ((IEnumerable)JNIEnv.Take(handle, transfer)).Cast<T>().ToList();

		public static IntPtr ToLocalJniHandle(IList<T> items) => JNIEnv.Add(items);
	}

	/// <summary>A java.util.Map crossing to .NET: FromJniHandle copies its entries.</summary>
	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var entries = new Dictionary<K, V>();
			foreach (DictionaryEntry entry in (IDictionary)JNIEnv.Take(handle, transfer))
				entries.Add((K)entry.Key, (V)entry.Value);
			return entries;
		}

		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => JNIEnv.Add(dictionary);
	}
}
