/*
 * Alerts and the busy dialog over the page on top; DialogService holds the shared part and a
 * platform subclass supplies the progress dialog.
 */
using System.Threading.Tasks;

namespace LoginModule
{
    public interface IDialogService
    {
        IProgressDialog ShowProgress(bool showBorder = false);
        Task ShowAlertAsync(string title = "", string message = "", string cancel = "OK");
        Task<bool> ShowAcceptAlertAsync(string title = "", string message = "", string accept = "OK", string cancel = "Cancel");
    }

    public interface IProgressDialog
    {
        void Show(bool showBorder);
        void Hide();
    }
}
