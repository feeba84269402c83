/*
 * Shows progress dialogs and alerts on whichever page is currently on top. Subclasses supply the
 * platform progress dialog through CreateProgressDialog. Alerts go to the last page of the topmost
 * modal's navigation stack, or of the main page when no modal is open.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LoginModule
{
    /// <summary>
    /// Use this to show alert with the current XF page
    /// </summary>
    public abstract class DialogService : IDialogService
    {
        protected abstract IProgressDialog CreateProgressDialog();

        /// <summary>
        /// Resolved through DependencyService on every access, so a concrete subclass must be
        /// registered for IDialogService.
        /// </summary>
        public static IDialogService Instance =>
            DependencyService.Get<IDialogService>();

        public IProgressDialog ShowProgress(bool showBorder = false)
        {
            var dialog = CreateProgressDialog();
            dialog.Show(showBorder);
            return dialog;
        }

        public async Task ShowAlertAsync(
            string title = "", string message = "", string cancel = "OK")
        {
            var mainPage = Application.Current.MainPage;
            var topModal = mainPage.Navigation.ModalStack.LastOrDefault();
            topModal = topModal ?? mainPage;
            // The last page of that stack is the one the user sees, so the alert appears over it.
            topModal = topModal.Navigation.NavigationStack.LastOrDefault();
            await topModal.DisplayAlert(title, message, cancel);
        }

        public async Task<bool> ShowAcceptAlertAsync(
            string title = "", string message = "", string accept = "OK", string cancel = "Cancel")
        {
            var mainPage = Application.Current.MainPage;
            var topModal = mainPage.Navigation.ModalStack.LastOrDefault();
            topModal = topModal ?? mainPage;
            topModal = topModal.Navigation.NavigationStack.LastOrDefault();
            return await topModal.DisplayAlert(title, message, accept, cancel);
        }
    }
}
