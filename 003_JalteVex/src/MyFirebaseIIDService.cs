/*
 * When the Firebase token is refreshed, the new token is sent through clsGlobal.gfnc_UpdateGCM,
 * but only if a UID is stored for the current user and the token is not empty.
 */
using Android.App;
using Firebase.Iid;

namespace JalteVex
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";

        clsGlobal objclsGlobal;

        public override void OnTokenRefresh()
        {
            string refreshedToken = FirebaseInstanceId.Instance.Token;
            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
            objclsGlobal = new clsGlobal();
            if (objclsGlobal.GetUserData1Details("UID") != "" && token != "")
            {
                objclsGlobal.gfnc_UpdateGCM(token);
            }
        }
    }
}
