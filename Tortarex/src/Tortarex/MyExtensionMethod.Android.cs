using System.Security.Cryptography.X509Certificates;
using Xamarin.Forms;
using Exx.Services;
using Tortarex;

namespace Tortarex
{
}
