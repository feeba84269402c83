using System;
using TallaRia;
using Xamarin.Forms;

namespace Tortarex
{
    // Menu function 1001: how many tiles cover a room. In: the room's and the tile's length and
    // width (in one unit); out: the room's area over the tile's, rounded up to whole tiles.
    public class page_TileCalculator : page_Master
    {
        public page_TileCalculator(MenuDataItem mnuItem, bool renewApp)
            : base(mnuItem, renewApp)
        {
            Padding = new Thickness(0);
            Content = getLayout(mnuItem, renewApp);
        }

        public static Layout getLayout(MenuDataItem mnuItem, bool renewApp)
        {
            var roomLength = new Entry { Placeholder = "Room length".t(), Keyboard = Keyboard.Numeric };
            var roomWidth = new Entry { Placeholder = "Room width".t(), Keyboard = Keyboard.Numeric };
            var tileLength = new Entry { Placeholder = "Tile length".t(), Keyboard = Keyboard.Numeric };
            var tileWidth = new Entry { Placeholder = "Tile width".t(), Keyboard = Keyboard.Numeric };
            var lblResult = new Label { FontAttributes = FontAttributes.Bold };
            var btnCalculate = new Button { Text = "Calculate".t() };
            btnCalculate.Clicked += (sender, e) =>
            {
                decimal rl, rw, tl, tw;
                if (decimal.TryParse(roomLength.Text, out rl) && decimal.TryParse(roomWidth.Text, out rw)
                    && decimal.TryParse(tileLength.Text, out tl) && decimal.TryParse(tileWidth.Text, out tw)
                    && rl > 0 && rw > 0 && tl > 0 && tw > 0)
                    lblResult.Text = "Tiles needed: ".t() + Math.Ceiling(rl * rw / (tl * tw));
                else
                    lblResult.Text = "Please fill in the four sizes".t();
            };
            return new StackLayout
            {
                BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                Padding = new Thickness(10, 20, 10, 0),
                Children = { roomLength, roomWidth, tileLength, tileWidth, btnCalculate, lblResult }
            };
        }
    }
}
