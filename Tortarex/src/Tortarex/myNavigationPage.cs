/*
 * A NavigationPage that gives its root page a single-space back-button title instead of the page
 * title.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class myNavigationPage : NavigationPage
    {
        public myNavigationPage(Page pg) : base(pg)
        {
            NavigationPage.SetBackButtonTitle(pg, " ");
        }
    }
}
