namespace LoginModule
{
    public class MainPageViewModel
    {
        public MainPageViewModel()
        {
        }
    }
}
