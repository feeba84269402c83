/*
 * Wraps the remote login, password-recovery and two-step registration calls and turns their
 * responses into simple results. Each request goes through getData, and
 * ValidateAndShowErrorIfExists decides whether it succeeded and shows any server error as an
 * alert. A successful verification-code request starts a 60-second countdown.
 * VerificationCodeCountdown exposes that countdown with change notification so bound pages can
 * show the remaining seconds. While the countdown is above zero, further code requests are
 * refused.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Tortarex;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace LoginModule
{
    public class LoginService : ILoginService, INotifyPropertyChanged
    {

        /// <summary>
        /// Source for the running countdown loop; a new one is created each time a countdown
        /// starts.
        /// </summary>
        private CancellationTokenSource _cts;
        private int _verificationCodeCountdown;

        public async Task<string> LoginAsync(string username, string password)
        {
            var resp = await Tortarex.LoginService.GlobalJSon.getData(new Tortarex.LoginService.DataStruc_NLoginReq
            {
                Username = username,
                Password = password
            });
            if (resp != null) {
                // Only status 1 yields the session value; any other status, or a failed
                // validation, makes the method return null.
                if (resp.status == 1) {
                    return resp.GUIDMMSS;
                }
                ValidateAndShowErrorIfExists(resp);
            }
            return null;
        }

        public async Task<bool> RequestForgottenPasswordAsync(string username)
        {
            var resp = await Tortarex.LoginService.GlobalJSon.getData(new Tortarex.LoginService.DataStruc_NForgotPwReq
            {
                Username = username,
            });
            return ValidateAndShowErrorIfExists(resp);
        }

        public async Task<Tortarex.LoginService.DataStruc_NReg1Resp> GetVerificationCodeAsync(string username)
        {
            // While a countdown is running the server is not contacted and null is returned, the
            // same result as a missing response.
            if (VerificationCodeCountdown > 0) {
                return null;
            }
            var resp = await Tortarex.LoginService.GlobalJSon.getData(new Tortarex.LoginService.DataStruc_NReg1Req
            {
                Username = username
            });
            if (ValidateAndShowErrorIfExists(resp)) {
                StartAnotherCodeTimer();
                return resp;
            }
            return resp;
        }

        public async Task<bool> RegisterAsync(string username, string verificationCode, string password)
        {
            var resp = await Tortarex.LoginService.GlobalJSon.getData(new Tortarex.LoginService.DataStruc_NReg2Req
            {
                Username = username,
                VerificationCode = verificationCode,
                Password = password
            });
            return ValidateAndShowErrorIfExists(resp);
        }

        private void StartAnotherCodeTimer()
        {
            VerificationCodeCountdown = 60;

            _cts?.Cancel();
            _cts = new CancellationTokenSource();
            var token = _cts.Token;

            Task.Run(async () => {
                while (true) {
                    if (token.IsCancellationRequested) break;
                    await Task.Delay(TimeSpan.FromSeconds(1));
                    // This check after the delay stops the loop once the counter reaches zero;
                    // starting from 60, it takes about sixty one-second ticks to reach 0 and end.
                    if (VerificationCodeCountdown == 0 ||
                        token.IsCancellationRequested) {
                        break;
                    }
                    // The decrement runs on the main thread because the property change it raises
                    // updates bound UI controls.
                    Device.BeginInvokeOnMainThread(() => {
                        VerificationCodeCountdown--;
                    });
                }
            }, _cts.Token);
        }

        public int VerificationCodeCountdown {
            get {
                return _verificationCodeCountdown;
            }
            set {
                // Setting the same value raises no event, so only real changes reach the UI.
                if (_verificationCodeCountdown == value) return;
                _verificationCodeCountdown = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A response counts as success only when it exists, asks for no user-visible error and has
        /// a status other than 0; for example, status 1 with showErr2MobileUser false returns true.
        /// </summary>
        private bool ValidateAndShowErrorIfExists(Tortarex.LoginService.DataStruc_GenericResponse resp)
        {
            if (resp == null) {
                return false;
            }
            if (resp.showErr2MobileUser) {
                var message = string.IsNullOrWhiteSpace(resp.errMessage) ?
                    "Unknown error" : resp.errMessage;
                // The alert is not awaited, so false is returned while the alert is still showing.
                DialogService.Instance.ShowAlertAsync("", message, "OK");
                return false;
            } else if (resp.status == 0) {
                return false;
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
