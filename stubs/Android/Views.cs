// Stand-in for Mono.Android's Android.Views and Android.Widget layout classes: a tree of native
// views with position, visibility and background, which renderers build and the screen describes.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	[Flags]
	public enum WindowManagerFlags
	{
		Fullscreen = 0x400,
		ForceNotFullscreen = 0x800
	}

	public class Window : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; private set; }

		public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

		public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;

		public Android.Graphics.Drawables.Drawable Background { get; private set; }

		public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) => Background = drawable;
	}

	public interface IViewParent : Android.Runtime.IJavaObject
	{
	}

	public class View : Java.Lang.Object
	{
		public View(Context context) { Context = context; }

		public Context Context { get; }
		public IViewParent Parent { get; internal set; }
		public ViewStates Visibility { get; set; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public Android.Animation.StateListAnimator StateListAnimator { get; set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public float TranslationX { get; private set; }
		public float TranslationY { get; private set; }
		public bool HasX { get; private set; }

		public int Width => Right - Left;
		public int Height => Bottom - Top;

		public View RootView
		{
			get
			{
				View view = this;
				while (view.Parent is View parent) view = parent;
				return view;
			}
		}

		public void SetX(float x) { TranslationX = x - Left; HasX = true; }
		public void SetY(float y) { TranslationY = y - Top; }
		public float GetX() => Left + TranslationX;
		public float GetY() => Top + TranslationY;

		public void SetBackgroundColor(Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable(color);

		public void GetLocationInWindow(int[] location)
		{
			float x = 0, y = 0;
			for (View view = this; view != null; view = view.Parent as View)
			{
				x += view.GetX();
				y += view.GetY();
			}
			location[0] = (int)x;
			location[1] = (int)y;
		}

		public bool Post(Action action)
		{
			Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
			return true;
		}

		/// <summary>Places the view in its parent, in pixels, and calls OnLayout as Android's layout pass does.</summary>
		public void Layout(int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int l, int t, int r, int b) { }

		/// <summary>What the screen shows of this view's native state.</summary>
		public virtual string Describe()
		{
			var parts = new List<string>();
			if (Visibility != ViewStates.Visible) parts.Add(Visibility.ToString().ToLowerInvariant());
			if (Background != null) parts.Add(Background.Describe());
			return string.Join(", ", parts);
		}
	}

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => children[index];

		public void AddView(View child) => AddView(child, null);

		public void AddView(View child, LayoutParams layoutParams)
		{
			if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
			children.Add(child);
			child.Parent = this;
			if (layoutParams != null) child.Layout(child.Left, child.Top, child.Left + layoutParams.Width, child.Top + layoutParams.Height);
		}

		public void RemoveView(View child)
		{
			if (children.Remove(child)) child.Parent = null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height) { Width = width; Height = height; }

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}
}

namespace Android.Widget
{
	public class FrameLayout : Android.Views.ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
	}

	public class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }

		public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	public class TextView : Android.Views.View
	{
		public TextView(Context context) : base(context) { }

		public string Text { get; set; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}
}

namespace Android.Views
{
	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		Android.Graphics.Drawables.Drawable Icon { get; }
		string TitleFormatted { get; }
		int ItemId { get; }
		IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon);
	}

	public interface IMenu : Android.Runtime.IJavaObject
	{
		int Size();
		IMenuItem GetItem(int index);
	}
}
