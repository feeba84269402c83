// Stand-in for Mono.Android's java.lang.Integer, java.lang.annotation.Annotation,
// java.util.Comparator and the Java.Interop namespace, as the bindings of ComAlipay name them.
namespace Java.Lang
{
	public sealed class Integer : Object
	{
		readonly int value;

		public Integer(int value) { this.value = value; }

		public override string ToString() => value.ToString();
	}
}

namespace Java.Lang.Annotation
{
	public interface IAnnotation : Android.Runtime.IJavaObject
	{
		Class AnnotationType();
	}
}

namespace Java.Util
{
	public interface IComparator : Android.Runtime.IJavaObject
	{
		int Compare(Java.Lang.Object o1, Java.Lang.Object o2);
	}
}

namespace Java.Interop
{
	// ComAlipay imports the namespace and uses none of its members: it only has to exist.
	static class Namespace
	{
	}
}
