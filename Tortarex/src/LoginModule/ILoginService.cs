/*
 * What the login view models ask of the login service (LoginService implements it): sign in,
 * password recovery, the verification code with its countdown, and registration.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace LoginModule
{
    public interface ILoginService : INotifyPropertyChanged
    {
        Task<string> LoginAsync(string username, string password);
        Task<bool> RequestForgottenPasswordAsync(string username);
        Task<Tortarex.LoginService.DataStruc_NReg1Resp> GetVerificationCodeAsync(string username);
        Task<bool> RegisterAsync(string username, string verificationCode, string password);
        int VerificationCodeCountdown { get; }
    }
}
