// Stand-in for Exx.Services.CustomControls: a toolbar item that carries a badge number (drawn on
// Android by Exx.Services.Droid.CustomControls.BadgeDrawer), a list view that asks for more items
// when its last row appears, and a search bar that runs its command once the user stops typing.
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace Exx.Services.CustomControls
{
	public class ToolbarItemWithBadge : ToolbarItem
	{
		int badge;

		public int Badge
		{
			get => badge;
			set { badge = value; OnPropertyChanged(); }
		}

		/// <summary>The drawable the badge is drawn on.</summary>
		public string BadgeResource { get; set; }

		public string cartId { get; set; }
	}

	public class InfiniteListView : ListView
	{
		public static readonly BindableProperty LoadMoreCommandProperty =
			BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(InfiniteListView));

		public InfiniteListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
		{
			ItemAppearing += (sender, e) =>
			{
				var items = ItemsSource as IList;
				var command = LoadMoreCommand;
				if (items != null && items.Count > 0 && Equals(e.Item, items[items.Count - 1]) && command != null && command.CanExecute(null))
					command.Execute(null);
			};
		}

		public ICommand LoadMoreCommand
		{
			get => (ICommand)GetValue(LoadMoreCommandProperty);
			set => SetValue(LoadMoreCommandProperty, value);
		}

		/// <summary>A view shown above the rows (the caller also places it in its layout).</summary>
		public View FloatingHeader { get; set; }
	}

	public class AutocompletionBar : SearchBar
	{
		public static readonly BindableProperty AutocompletionCommandProperty =
			BindableProperty.Create(nameof(AutocompletionCommand), typeof(ICommand), typeof(AutocompletionBar));

		int changes;

		public AutocompletionBar()
		{
			TextChanged += (sender, e) =>
			{
				var change = ++changes;
				Device.StartTimer(TimeSpan.FromSeconds(Delay), () =>
				{
					if (change == changes) Complete();
					return false;
				});
			};
			SearchButtonPressed += (sender, e) =>
			{
				changes++;
				Complete();
			};
		}

		public ICommand AutocompletionCommand
		{
			get => (ICommand)GetValue(AutocompletionCommandProperty);
			set => SetValue(AutocompletionCommandProperty, value);
		}

		/// <summary>Seconds the text must stay unchanged before the command runs with it.</summary>
		public int Delay { get; set; }

		void Complete()
		{
			var command = AutocompletionCommand;
			if (command != null && command.CanExecute(Text)) command.Execute(Text);
		}
	}
}
