// The app's tests drive one stand-in phone at a time: the phone, Xamarin.Forms and the app keep
// static state, as one Android process does.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
