/*
 * The banner slider of a page: shows one page's image at a time and moves to the next every
 * autoSwitchSec seconds (when set) until the owning page cancels the switching; a tap runs the
 * shown page's dgOnClicked with its OnUrlComm.
 */
using Tortarex;
using Xamarin.Forms;

namespace ShopExample
{
    public delegate void myCMSImageSliderPage_OnClicked(string strCommUrl);

    public class CMSImageSlideView : ContentView
    {
        readonly CMSImageSlider _slider;
        readonly Image _image = new Image { Aspect = Aspect.AspectFill };
        int _current, _generation;
        bool _switching;

        public CMSImageSlideView(CMSImageSlider slider)
        {
            _slider = slider;
            if (slider.dHeight > 0)
                HeightRequest = slider.dHeight;
            Padding = slider.dContentPadding;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (_slider.Pages.Count == 0) return;
                var page = _slider.Pages[_current];
                page.dgOnClicked?.Invoke(page.OnUrlComm);
            };
            _image.GestureRecognizers.Add(tap);
            Content = _image;
            Show(0);
            ResumeAutoSwitching();
        }

        void Show(int index)
        {
            if (_slider.Pages.Count == 0) return;
            _current = index % _slider.Pages.Count;
            _image.Source = _slider.Pages[_current].imageUrl;
        }

        public void CancelAutoSwitching()
        {
            _switching = false;
        }

        public void ResumeAutoSwitching()
        {
            if (_switching || _slider.autoSwitchSec <= 0 || _slider.Pages.Count < 2) return;
            _switching = true;
            var generation = ++_generation;
            Device.StartTimer(System.TimeSpan.FromSeconds(_slider.autoSwitchSec), () =>
            {
                if (!_switching || generation != _generation) return false;
                Show(_current + 1);
                return true;
            });
        }
    }
}
