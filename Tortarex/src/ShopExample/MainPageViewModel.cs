/*
 * A view model with only an empty parameterless constructor.
 */
using Xamarin.Forms;
namespace ShopExample
{
    public class MainPageViewModel
    {
        public MainPageViewModel()
        {

       }
        
    }

  

}
