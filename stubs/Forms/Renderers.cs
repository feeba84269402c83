// Stand-in for Xamarin.Forms.Platform.Android's renderer classes. The headless platform creates a
// renderer for each element on screen whose type has an [ExportRenderer], hands it the element
// (OnElementChanged), forwards property changes (OnElementPropertyChanged) and lays its native
// view out, as the Android platform does.
using System;
using System.ComponentModel;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer : IRegisterable
	{
		VisualElement Element { get; }
		global::Android.Views.ViewGroup ViewGroup { get; }
		void SetElement(VisualElement element);
	}

	public class FormsViewGroup : global::Android.Views.ViewGroup
	{
		public FormsViewGroup(Context context) : base(context) { }
	}

	public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
		protected VisualElementRenderer() : base(Forms.Context) { }

		protected VisualElementRenderer(Context context) : base(context) { }

		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element => Element;

		public global::Android.Views.ViewGroup ViewGroup => this;

		void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null)
			{
				element.PropertyChanged += OnElementPropertyChanged;
				UpdateBackgroundColor();
			}
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
				UpdateBackgroundColor();
		}

		protected virtual void UpdateBackgroundColor()
		{
			var color = Element.BackgroundColor;
			if (!color.IsDefault) SetBackgroundColor(color.ToAndroid());
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
		where TView : View where TNativeView : global::Android.Views.View
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer() { }

		protected ViewRenderer(Context context) : base(context) { }

		public TNativeView Control { get; private set; }

		protected virtual TNativeView CreateNativeControl() => default(TNativeView);

		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null) RemoveView(Control);
			Control = control;
			if (control != null) AddView(control);
		}
	}

	public abstract class ViewRenderer : ViewRenderer<View, global::Android.Views.View>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer() { }

		protected ViewRenderer(Context context) : base(context) { }
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	public abstract class ViewRenderer<TView, TControl> : Xamarin.Forms.Platform.Android.ViewRenderer<TView, TControl>
		where TView : View where TControl : global::Android.Views.View
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer() { }

		protected ViewRenderer(Context context) : base(context) { }
	}

	public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use ButtonRenderer(Context) instead.")]
		public ButtonRenderer() { }

		public ButtonRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null && Control == null)
				SetNativeControl(new global::Android.Widget.Button(Context) { Text = e.NewElement.Text });
		}
	}
}
