/*
 * The Android side of the login module's dialogs, found by DialogService.Instance through
 * DependencyService: the alerts come from the shared DialogService, the busy overlay is an
 * Android ProgressDialog over the activity, framed when showBorder, else the spinner alone.
 */
using Android.App;
using Android.Graphics.Drawables;
using Xamarin.Forms;

[assembly: Dependency(typeof(LoginModule.Droid.DialogServiceDroid))]
namespace LoginModule.Droid
{
    public class DialogServiceDroid : DialogService
    {
        protected override IProgressDialog CreateProgressDialog()
        {
            return new ProgressDialogDroid();
        }

        class ProgressDialogDroid : IProgressDialog
        {
            ProgressDialog _dialog;

            public void Show(bool showBorder)
            {
                _dialog = new ProgressDialog(Forms.Context) { Indeterminate = true };
                _dialog.SetCancelable(false);
                if (!showBorder)
                    _dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                _dialog.Show();
            }

            public void Hide()
            {
                _dialog?.Dismiss();
                _dialog = null;
            }
        }
    }
}
