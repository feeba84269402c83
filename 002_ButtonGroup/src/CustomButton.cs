/*
 * A Button subclass that adds no members of its own.
 */
using Xamarin.Forms;

namespace ButtonGroup
{
    public class CustomButton : Button
    {
    }
}
