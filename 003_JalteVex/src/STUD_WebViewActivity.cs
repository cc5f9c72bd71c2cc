/*
 * Shows a payment page in a WebView, choosing how to load it from the "pGateway" intent extra.
 * Some gateway values load "pWebURL" with a GET request and extra page settings, while others POST
 * the UTF-8 bytes of "pOtherDetail" to it. Only one branch uses HybridWebViewClient, which keeps
 * navigation inside the WebView and shows the static progress bar while pages load. A missing or
 * unmatched gateway value leaves the WebView empty. onResponse hands a text back to the caller as
 * the "Result" extra.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalteVex
{
    [Activity(Label = "STUD_WebViewActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_WebViewActivity : Activity
    {
        /// <summary>
        /// Static so the nested HybridWebViewClient, which has no activity reference, can show and
        /// hide it. It is assigned only in the branch that uses that client.
        /// </summary>
        static ProgressBar prgBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_WebView);

            String pGateway = Intent.GetStringExtra("pGateway");
            if (pGateway == "ATOM" || pGateway == "JUSPAY" || pGateway == "PAYSTACK" || pGateway == "CASHFREE" )
            {
                // DOM storage, overview mode and a wide viewport are enabled so that full
                // desktop-style pages fit the screen.
                String pWebURL = Intent.GetStringExtra("pWebURL");

                WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
                myWebView.SetWebViewClient(new WebViewClient());
                myWebView.Settings.JavaScriptEnabled = true;
                myWebView.Settings.DomStorageEnabled = true;
                myWebView.Settings.LoadWithOverviewMode = true;
                myWebView.Settings.UseWideViewPort = true;
                myWebView.Settings.DefaultTextEncodingName = "utf-8";
                myWebView.LoadUrl(pWebURL);


            }
            else if (pGateway == "PAYUMONEY")
            {
                // "pOtherDetail" holds the form body; PostUrl sends its UTF-8 bytes as the POST
                // data.
                String pWebURL = Intent.GetStringExtra("pWebURL");
                String pOtherDetail = Intent.GetStringExtra("pOtherDetail");
                WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
                myWebView.SetWebViewClient(new WebViewClient());
                myWebView.Settings.JavaScriptEnabled = true;

                myWebView.PostUrl(pWebURL, System.Text.Encoding.UTF8.GetBytes(pOtherDetail));

            }
            else if (pGateway == "EAZYPAY" || pGateway == "BOBIPAY")
            {
                // Loaded the same way as the first GET group, with the same settings.
                String pWebURL = Intent.GetStringExtra("pWebURL");

                WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
                myWebView.SetWebViewClient(new WebViewClient());
                myWebView.Settings.JavaScriptEnabled = true;
                myWebView.Settings.DomStorageEnabled = true;
                myWebView.Settings.LoadWithOverviewMode = true;
                myWebView.Settings.UseWideViewPort = true;
                myWebView.Settings.DefaultTextEncodingName = "utf-8";
                myWebView.LoadUrl(pWebURL);

            }
            else if (pGateway == "PAYTM")
            {
                // Another form-post gateway that uses only JavaScript and the default client.
                String pWebURL = Intent.GetStringExtra("pWebURL");
                String pOtherDetail = Intent.GetStringExtra("pOtherDetail");

                WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
                myWebView.SetWebViewClient(new WebViewClient());
                myWebView.Settings.JavaScriptEnabled = true;
                myWebView.PostUrl(pWebURL, System.Text.Encoding.UTF8.GetBytes(pOtherDetail));

            }
            else if (pGateway == "RAZORPAY")
            {
                // The bar is shown before the POST starts; from then on HybridWebViewClient
                // toggles it as each page starts and finishes.
                prgBar = FindViewById<ProgressBar>(Resource.Id.prgBar);
                                      
                prgBar.Visibility = ViewStates.Visible;

                String pWebURL = Intent.GetStringExtra("pWebURL");
                String pOtherDetail = Intent.GetStringExtra("pOtherDetail");

                WebView myWebView = FindViewById<WebView>(Resource.Id.webView1);
                myWebView.SetWebViewClient(new HybridWebViewClient());
                myWebView.Settings.JavaScriptEnabled = true;
                myWebView.PostUrl(pWebURL, System.Text.Encoding.UTF8.GetBytes(pOtherDetail));

                
            }
            
        }

        /// <summary>
        /// Encrypts the text with AES-128 in ECB mode and returns it as Base64. The UTF-8 key is
        /// copied into a 16-byte array: a 20-byte key keeps its first 16 bytes, and a 10-byte key
        /// gets six trailing zeros. Zeros padding rounds the plaintext up to a multiple of 16
        /// bytes, so 20 bytes of text give 32 bytes of ciphertext and 44 Base64 characters.
        /// </summary>
        public static string encryptFileEasyPay(string textToEncrypt, string key)
        {
            RijndaelManaged rdel = new RijndaelManaged();
            rdel.Mode = System.Security.Cryptography.CipherMode.ECB;
            rdel.Padding = System.Security.Cryptography.PaddingMode.Zeros;
            rdel.KeySize = 128;
            rdel.BlockSize = 128;

            byte[] publickey = System.Text.Encoding.UTF8.GetBytes(key);
            byte[] saltBytes1 = new byte[16]; int len = publickey.Length; if (len > saltBytes1.Length)
            {
                len = saltBytes1.Length;
            }
            System.Array.Copy(publickey, saltBytes1, len);
            rdel.Key = saltBytes1;
            rdel.IV = saltBytes1;

            ICryptoTransform encryptor = rdel.CreateEncryptor();

            byte[] encryptBytes = Encoding.UTF8.GetBytes(textToEncrypt);
            byte[] encrypted = encryptor.TransformFinalBlock(encryptBytes, 0, encryptBytes.Length);
            String encryptedData = Convert.ToBase64String(encrypted);
            return encryptedData;
        }

        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetMessage(pMSG);
            alert.SetTitle(pTitle);
            alert.Show();
        }

        /// <summary>
        /// Returns the text to the starting activity as the "Result" extra with Result.Ok, then
        /// closes this screen.
        /// </summary>
        public void onResponse(string reponseText)
        {
            Intent intent = new Intent();
            intent.PutExtra("Result", reponseText);
            SetResult(Result.Ok, intent);
            Finish();
        }

        public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Loads every link in this same WebView and returns true, so navigation never leaves
            /// the app.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }

            /// <summary>
            /// Shows the bar as each page begins loading; the bar must already have been assigned
            /// in OnCreate.
            /// </summary>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                
                prgBar.Visibility = ViewStates.Visible;
            }

            /// <summary>
            /// Hides the bar once the page has finished loading.
            /// </summary>
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                
                prgBar.Visibility = ViewStates.Gone;
            }
            public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
                
            }

        }

    }
}
