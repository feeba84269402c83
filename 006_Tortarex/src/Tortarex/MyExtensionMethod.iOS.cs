using Xamarin.Forms;
using Exx.Services;
using Masked;

namespace Tortarex
{
}
