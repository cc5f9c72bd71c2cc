/*
 * Reports whether any network known to the Android connectivity service is currently connected,
 * using the context given at construction.
 */
using Android.Content;
using Android.Net;

namespace JalteVex
{
    public class clsNetworkConection
    {
        Context _context;
        public clsNetworkConection(Context context)
        {
            _context = context;
        }
        public bool CheckInternetConnection()
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);
            if (connectivityManager != null)
            {
                NetworkInfo[] allNetworkInfo = connectivityManager.GetAllNetworkInfo();
                if (allNetworkInfo != null)
                {
                    // Stops at the first connected network; a missing service, a null array, an
                    // empty array or no connected entry all lead to false.
                    for (int i = 0; i < allNetworkInfo.Length; i++)
                    {
                        if (allNetworkInfo[i].GetState() == NetworkInfo.State.Connected)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
