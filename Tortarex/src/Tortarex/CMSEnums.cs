using System;

namespace Tortarex
{
	/// <summary>The kind of a page item; page_eComm builds each item by it.</summary>
	public enum enum_itemType
	{
		label,
		image,
		cartMgrImage,
		searchbar,
		stacklayout,
		scrollview,
		button,
		imageslider,
		prodinfo,
		prodinfosimple,
		entry,
		map,
		webview,
		prodcat,
		gridlayout,
		listview,
		OnOffButton,
		GroupOptionButtons,
		addCartImage,
		boxview,
		paynowbutton,
		SetRefEntry,
		SetRefButton,
		cartTotal
	}

	public enum enum_LayoutOptions
	{
		Start,
		StartAndExpend,
		Center,
		CenterAndExpend,
		End,
		EndAndExpend,
		Fill,
		FillAndExpend
	}

	// The values below land in the Xamarin.Forms properties of the same names, so they are
	// numbered as Xamarin.Forms numbers them.
	public enum CMSFontAttributes
	{
		None = 0,
		Bold = 1,
		Italic = 2,
		Simple = None
	}

	public enum CMSTextAlignment
	{
		Start,
		Center,
		End
	}

	public enum CMSLineBreakMode
	{
		NoWrap,
		WordWrap,
		CharacterWrap,
		HeadTruncation,
		TailTruncation,
		MiddleTruncation
	}

	public enum CMSStackOrientation
	{
		Vertical,
		Horizontal
	}

	public enum CMSScrollViewOrientation
	{
		Vertical,
		Horizontal,
		Both
	}

	public enum CMSImageAspect
	{
		AspectFit,
		AspectFill,
		Fill
	}

	[Flags]
	public enum CMSAbsoluteLayoutFlags
	{
		None = 0,
		XProportional = 1,
		YProportional = 2,
		WidthProportional = 4,
		HeightProportional = 8,
		PositionProportional = 3,
		SizeProportional = 12,
		All = -1
	}

	public enum enum_CMSTabsType
	{
		Horizontal,
		Left
	}

	public enum enum_CMSOnOff
	{
		Off,
		On
	}

	public enum enum_toobarType
	{
		Favorite,
		SocialSharing,
		Checkout,
		Listing,
		Custom
	}

	/// <summary>A toolbar button of a page: its kind, the link it runs, its cart and its icon.</summary>
	public class CMSToolbarButton
	{
		public enum_toobarType toolbarType;
		public string OnJsonComm;
		public string keyData;
		public string iconUrl;
	}
}
