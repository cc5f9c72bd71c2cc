/*
 * Shows the splash layout for one second, then opens WebViewMoreActivity and finishes; NoHistory
 * also keeps it off the back stack.
 */
using Android.App;
using Android.OS;

namespace JalteVex
{
    [Activity(Label = "@string/app_name", MainLauncher = true, NoHistory = true, Icon = "@mipmap/Logo", Theme = "@style/MyTheme")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Splash);

            // A Handler created here is bound to the UI thread, so the navigation runs there after
            // 1000 ms.
            new Handler().PostDelayed(() =>
            {
                StartActivity(typeof(WebViewMoreActivity));
                Finish();
            }, 1000);
        }
    }
}
