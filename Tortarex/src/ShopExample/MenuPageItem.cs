/*
 * Pairs a menu title with a factory that builds its page on demand.
 */
using System;

using Xamarin.Forms;

namespace ShopExample {
public class MenuPageItem
{
	public string Title{ get; }
	public Func<Page> PageFactory { get; }

	public MenuPageItem(string title,Func<Page> pageFactory)
	{
		PageFactory = pageFactory;
		Title = title;
	}
}
}
