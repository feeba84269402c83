// Stand-in for Xamarin.Forms.Platform.Android's Platform: it shows the application's main page and
// its modal pages on the stand-in phone's screen. Pages get IsPlatformEnabled and
// Appearing/Disappearing as they come and go, elements with an [ExportRenderer] get their renderer,
// and everything is laid out on the screen's size. PushAsync outside a NavigationPage is refused,
// as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Stubs
{
	public class HeadlessPlatform : INavigation
	{
		readonly Application application;
		readonly List<Page> modals = new List<Page>();
		List<Page> shown = new List<Page>();
		readonly Dictionary<VisualElement, IVisualElementRenderer> renderers = new Dictionary<VisualElement, IVisualElementRenderer>();
		readonly Android.Widget.FrameLayout decorView;
		readonly HashSet<Cell> appeared = new HashSet<Cell>();
		readonly Dictionary<Page, Android.Widget.FrameLayout> pageViews = new Dictionary<Page, Android.Widget.FrameLayout>();

		public HeadlessPlatform(Application application, Android.Content.Context context)
		{
			this.application = application;
			decorView = new Android.Widget.FrameLayout(context);
			application.NavigationProxy.Inner = this;
			application.PropertyChanged += (s, e) =>
			{
				// A new main page replaces the platform, and with it the modal pages, as on Android.
				if (e.PropertyName == nameof(Application.MainPage)) modals.Clear();
			};
		}

		public Size ScreenSize => Device.Info.ScaledScreenSize;

		/// <summary>The page the user sees: the top modal page, else the main page.</summary>
		public Page RootPage => modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;

		public IVisualElementRenderer GetRenderer(VisualElement element) =>
			renderers.TryGetValue(element, out var renderer) ? renderer : null;

		/// <summary>The pages on screen, outermost first: containers, then the pages they show.</summary>
		public static List<Page> ShownPages(Page root)
		{
			var pages = new List<Page>();
			void Add(Page page)
			{
				if (page == null) return;
				pages.Add(page);
				switch (page)
				{
					case FlyoutPage flyout:
						Add(flyout.Flyout);
						Add(flyout.Detail);
						break;
					case IPageContainer<Page> container:
						Add(container.CurrentPage);
						break;
				}
			}
			Add(root);
			return pages;
		}

		/// <summary>Brings the screen up to date after work on the main thread: appearing and
		/// disappearing pages, platform state, renderers and layout.</summary>
		public void Sync()
		{
			var now = ShownPages(RootPage);
			var gone = shown.Where(p => !now.Contains(p)).Reverse().ToList();
			var come = now.Where(p => !shown.Contains(p)).ToList();
			shown = now;
			foreach (var page in gone) page.SendDisappearing();
			foreach (var page in come)
			{
				Enable(page);
				page.DescendantAdded -= DescendantAdded;
				page.DescendantAdded += DescendantAdded;
				page.SendAppearing();
			}
			var root = RootPage;
			if (root == null) return;
			bool enabledAny = Enable(root);
			var size = ScreenSize;
			if (root is FlyoutPage fp)
			{
				((IFlyoutPageController)fp).FlyoutBounds = new Rectangle(0, 0, size.Width * 0.8, size.Height);
				((IFlyoutPageController)fp).DetailBounds = new Rectangle(0, 0, size.Width, size.Height);
			}
			if (enabledAny) root.ForceLayout();
			root.Layout(new Rectangle(0, 0, size.Width, size.Height));
			UpdateRenderers(root);
		}

		// An element added to a page on screen gets its native view at once, as Android's packager
		// makes the renderer when the child is added.
		void DescendantAdded(object sender, ElementEventArgs e)
		{
			if (shown.Contains(sender)) Enable(e.Element);
		}

		// Every element of the page gets IsPlatformEnabled, as when its renderer is made on Android.
		bool Enable(Element element)
		{
			bool any = false;
			if (element is WebView web) WebViewLoader.Attach(web);
			if (element is VisualElement ve && !ve.IsPlatformEnabled)
			{
				ve.IsPlatformEnabled = true;
				any = true;
			}
			foreach (var child in ((IElementController)element).LogicalChildren.ToList())
				any |= Enable(child);
			if (element is FlyoutPage md)
			{
				if (md.Flyout != null) any |= Enable(md.Flyout);
				if (md.Detail != null) any |= Enable(md.Detail);
			}
			return any;
		}

		void UpdateRenderers(Page root)
		{
			var seen = new HashSet<VisualElement>();
			var density = DeviceProfile.Current.Density;
			var pageView = PageView(root);
			void Visit(Element element, Android.Views.ViewGroup parent, Point origin)
			{
				if (element is VisualElement ve)
				{
					if (!ve.IsVisible) return;
					origin = new Point(origin.X + ve.X, origin.Y + ve.Y);
					var renderer = GetRenderer(ve) ?? CreateRenderer(ve, parent);
					if (renderer != null)
					{
						seen.Add(ve);
						int l = (int)(origin.X * density), t = (int)(origin.Y * density);
						renderer.ViewGroup.Layout(l, t, l + (int)(ve.Width * density), t + (int)(ve.Height * density));
						parent = renderer.ViewGroup;
					}
				}
				if (element is ListView list)
				{
					// The rows on screen appear (ItemAppearing), as the list's adapter shows them.
					foreach (var row in ScreenPrinter.Rows(list))
					{
						Enable(row.Cell);
						if (appeared.Add(row.Cell) && row.Index >= 0) list.SendCellAppearing(row.Cell);
						if (row.Cell is ViewCell vc && vc.View != null) Visit(vc.View, parent, origin);
					}
					return;
				}
				foreach (var child in VisibleChildren(element))
					Visit(child, parent, origin);
			}
			Visit(root, pageView, new Point(0, 0));
			foreach (var gone in renderers.Keys.Where(e => !seen.Contains(e)).ToList())
			{
				var renderer = renderers[gone];
				renderers.Remove(gone);
				(renderer.ViewGroup.Parent as Android.Views.ViewGroup)?.RemoveView(renderer.ViewGroup);
				renderer.SetElement(null);
			}
		}

		/// <summary>The children a user sees: the current page of a container, the flyout only while presented.</summary>
		public static IEnumerable<Element> VisibleChildren(Element element)
		{
			switch (element)
			{
				case FlyoutPage flyout:
					return flyout.IsPresented ? new Element[] { flyout.Flyout } : new Element[] { flyout.Detail };
				case IPageContainer<Page> container:
					return container.CurrentPage == null ? new Element[0] : new Element[] { container.CurrentPage };
				default:
					return ((IElementController)element).LogicalChildren.ToList();
			}
		}

		Android.Widget.FrameLayout PageView(Page root)
		{
			if (!pageViews.TryGetValue(root, out var view))
			{
				view = new Android.Widget.FrameLayout(decorView.Context);
				decorView.AddView(view);
				pageViews[root] = view;
			}
			return view;
		}

		IVisualElementRenderer CreateRenderer(VisualElement element, Android.Views.ViewGroup parent)
		{
			var type = Registrar.Registered.GetHandlerTypeForObject(element);
			if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type)) return null;
			var renderer = (IVisualElementRenderer)Activator.CreateInstance(type);
			renderers[element] = renderer;
			parent.AddView(renderer.ViewGroup);
			renderer.SetElement(element);
			return renderer;
		}

		// INavigation: the application's modal stack. Pushing outside a NavigationPage is refused.
		public IReadOnlyList<Page> ModalStack => modals;

		public IReadOnlyList<Page> NavigationStack => new List<Page>();

		public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

		public Task PushModalAsync(Page modal, bool animated)
		{
			modals.Add(modal);
			return Task.CompletedTask;
		}

		public Task<Page> PopModalAsync() => PopModalAsync(true);

		public Task<Page> PopModalAsync(bool animated)
		{
			if (modals.Count == 0) return Task.FromResult<Page>(null);
			var modal = modals[modals.Count - 1];
			modals.RemoveAt(modals.Count - 1);
			return Task.FromResult(modal);
		}

		static Exception NotGlobal(string what) =>
			new InvalidOperationException(what + " is not supported globally on Android, please use a NavigationPage.");

		public Task PushAsync(Page page) => throw NotGlobal("PushAsync");
		public Task PushAsync(Page page, bool animated) => throw NotGlobal("PushAsync");
		public Task<Page> PopAsync() => throw NotGlobal("PopAsync");
		public Task<Page> PopAsync(bool animated) => throw NotGlobal("PopAsync");
		public Task PopToRootAsync() => throw NotGlobal("PopToRootAsync");
		public Task PopToRootAsync(bool animated) => throw NotGlobal("PopToRootAsync");
		public void InsertPageBefore(Page page, Page before) => throw NotGlobal("InsertPageBefore");
		public void RemovePage(Page page) => throw NotGlobal("RemovePage");
	}
}
