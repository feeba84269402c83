/*
 * Ties a page's view model to the page: it hands over the page's navigation and shows a progress
 * dialog whenever the view model's IsBusy turns true, hiding it when IsBusy turns false.
 */
using Xamarin.Forms;

namespace LoginModule
{
    public static class PageExtensions
    {
        public static void Setup(this ContentPage page, bool showBorderForProgress = false)
        {
            var viewModel = page.BindingContext as PageViewModelBase;
            if (viewModel == null) {
                return;
            }
            viewModel.Navigation = page.Navigation;
            IProgressDialog busyDialog = null;
            viewModel.PropertyChanged += (sender, e) => {
                if (e.PropertyName == nameof(viewModel.IsBusy)) {
                    // Any open dialog is hidden first, so repeated IsBusy changes never stack two
                    // dialogs on top of each other.
                    if (busyDialog != null) {
                        busyDialog.Hide();
                        busyDialog = null;
                    }
                    if (viewModel.IsBusy) {
                        busyDialog = DialogService.Instance.ShowProgress(showBorderForProgress);
                    }
                }
            };
        }

    }
}
