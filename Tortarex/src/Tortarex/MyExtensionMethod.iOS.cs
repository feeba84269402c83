using Xamarin.Forms;
using Exx.Services;

namespace Tortarex
{
}
