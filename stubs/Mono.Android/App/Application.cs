// Stand-in for Android.App.Application: the app's context.
namespace Android.App
{
    public partial class Application : Android.Content.ContextWrapper
    {
        public static Android.Content.Context Context => Device.Current?.App;
    }
}
