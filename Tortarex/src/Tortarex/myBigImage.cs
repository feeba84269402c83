using Xamarin.Forms;

namespace Tortarex
{
	/// <summary>A product image that knows its full-size picture and the link its tap runs.</summary>
	public class myBigImage : Image
	{
		public string CurrentOriginalImageUrl;
		public string OnUrlComm;
	}
}
