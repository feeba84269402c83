// Stand-in for Mono.Android's Android.Graphics colours and drawables: plain values that the screen
// can describe.
namespace Android.Graphics
{
	public struct Color
	{
		public byte A, R, G, B;

		public Color(int r, int g, int b, int a)
		{
			R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a;
		}

		public static Color Transparent => new Color(0, 0, 0, 0);
		public static Color White => new Color(255, 255, 255, 255);
		public static Color Black => new Color(0, 0, 0, 255);

		public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

		public override string ToString() => A == 255 ? $"#{R:X2}{G:X2}{B:X2}" : $"#{A:X2}{R:X2}{G:X2}{B:X2}";
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public virtual Drawable Mutate() => this;

		/// <summary>The colour the drawable is tinted with (DrawableCompat.SetTint).</summary>
		public Color? Tint { get; set; }

		/// <summary>What the screen shows of this drawable.</summary>
		public virtual string Describe() => GetType().Name;
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable() { }

		public ColorDrawable(Color color) { Color = color; }

		public Color Color { get; set; }

		public override string Describe() => "color " + Color;
	}

	public class GradientDrawable : Drawable
	{
		public Color FillColor { get; private set; }
		public float CornerRadius { get; private set; }
		public int StrokeWidth { get; private set; }
		public Color StrokeColor { get; private set; }

		public void SetColor(Color color) => FillColor = color;

		public void SetCornerRadius(float radius) => CornerRadius = radius;

		public void SetStroke(int width, Color color)
		{
			StrokeWidth = width;
			StrokeColor = color;
		}

		public override string Describe() => $"fill {FillColor}, stroke {StrokeWidth}px {StrokeColor}, radius {CornerRadius}";
	}
}

namespace Android.Animation
{
	public class StateListAnimator : Java.Lang.Object
	{
	}
}
