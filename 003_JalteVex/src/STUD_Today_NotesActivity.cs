/*
 * Lists the current student's class notes whose start and end dates cover today, each with buttons
 * to open the notes document or its video. OnCreate shows a blocking spinner and starts a worker
 * thread. That thread builds the SQL query, turns the rows into Merchant items, sets the ListView
 * adapter on the UI thread and then asks dialogHandler to close the spinner. A System.Timers.Timer
 * checks connectivity every ten seconds; OnPause disposes it and OnResume makes a new one when it
 * is not enabled. The row buttons pass the chosen URL to the next activity through the static
 * clsGlobal.g_pWebURLNotes rather than an intent extra.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Data;
using Xamarin.Essentials;
using System.Timers;
using JalteVex.Class;

namespace JalteVex
{
    [Activity(Label = "STUD_Today_NotesActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_Today_NotesActivity : Activity
    {
        /// <summary>
        /// Built while the activity is constructed on the UI thread, so the messages it handles run
        /// there; this lets the worker thread close the dialog without touching views itself.
        /// </summary>
        private Handler dialogHandler = new dialogHandlerHelper();
        /// <summary>
        /// Static so the nested dialogHandlerHelper, which holds no activity reference, can reach
        /// the dialog; each ShowLoadingMessage call replaces it.
        /// </summary>
        private static ProgressDialog progress;
        private clsGlobal objclsGlobal;
        private clsStudentGernal objclsStudentGernal;
        private CustomListAdapterMerchant dataAdapter;
        private DataTable TempDT;
        private List<Merchant> pNotesList;
        System.Timers.Timer timer = new System.Timers.Timer();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
            SetContentView(Resource.Layout.STUD_Today_Notes_Design);

            // Interval is 10000 ms, so CheckConnection runs every ten seconds. Elapsed fires on a
            // thread-pool thread, which is why CheckConnection moves its dialog onto the UI
            // thread.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            ShowLoadingMessage();
            // The query runs here, off the UI thread, and the spinner stays up until it returns.
            System.Threading.Thread thread = new System.Threading.Thread(ThreadProc);
            thread.Start();
        }

        /// <summary>
        /// Order matters: the spinner is hidden only after FillGridSearch has finished, whether or
        /// not any rows came back.
        /// </summary>
        private void ThreadProc()
        {
            this.FillGridSearch();
            this.HideLoadingMessage();
        }
        /// <summary>
        /// Both the SubjectMaster database name ("My" plus the client ID) and the nClientID filter
        /// use the current client ID. Today's date is formatted as MM/dd/yyyy with the invariant
        /// culture, and dStartDate and dEndDate are cut to their date part with style 101. A note
        /// running from 03/01 to 03/31 therefore shows on every day from 03/01 to 03/31 inclusive.
        /// The left outer join keeps notes that have no subject, and rows are sorted by subject
        /// name.
        /// </summary>
        private void FillGridSearch()
        {
            ListView listviewNotes = FindViewById<ListView>(Resource.Id.listviewNotes);

            objclsGlobal = new clsGlobal();
            objclsStudentGernal = new clsStudentGernal();
            string pSQL;
            pSQL = "SELECT A.nNotesID,A.cTitle,A.cDesc,A.cFileRefID,A.cVideoURL,B.cSubjectName FROM View_MySST_AcademicNotesDetails AS A LEFT OUTER JOIN [My"
                   + objclsGlobal.GetCurrentClientID().ToString()
                   + "].[dbo].[SubjectMaster] AS B ON A.[nSubjectID]=B.[nSubjectID] WHERE A.nClientID="
                   + objclsGlobal.GetCurrentClientID().ToString() + " AND A.nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString()
                   + " AND A.nClassID=" + objclsStudentGernal.GetCurrentStudentClassID().ToString()
                   + " AND '" + objclsGlobal.Get_CurrentDate().Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                   + "' >= CAST(CONVERT(VARCHAR(10),dStartDate,101) as datetime) AND '"+ objclsGlobal.Get_CurrentDate().Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                   + "' <= CAST(CONVERT(VARCHAR(10),dEndDate,101) as datetime) ORDER BY B.cSubjectName";

            TempDT = new DataTable();
            TempDT = objclsGlobal.GetDataTable(pSQL, "nordario_myschool");

            // On a null or empty table no adapter is set, so the list stays blank and ThreadProc
            // still hides the spinner.
            if ((TempDT != null) && (TempDT.Rows.Count > 0))
            {
                pNotesList = new List<Merchant>();
                // The adapter reads MerchantId as the note id, ShopName as the title,
                // ShopNameValue2 as the description, ShopNameValue3 as the file reference,
                // ShopNameValue4 as the video URL and ShopNameValue5 as the subject.
                pNotesList = objclsGlobal.GetSpinerItemListWithOutSelect6ValuesByDT(TempDT);

                dataAdapter = new CustomListAdapterMerchant(this, pNotesList);                

                // The adapter is assigned on the UI thread because this method runs on the worker
                // thread.
                RunOnUiThread(() =>
                {
                    listviewNotes.Adapter = dataAdapter;                
                });
            }
        }

        /// <summary>
        /// Any message, whatever its content, dismisses the shared static progress dialog.
        /// </summary>
        public class dialogHandlerHelper : Handler
        {
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }

        /// <summary>
        /// When no connection is found, the dialog is shown on the UI thread. Choosing OK closes
        /// this task's activities and then ends the process; any other result leaves the app
        /// running.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () => {
                    String action = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    switch (action)
                    {
                        case "OK":
                            FinishAffinity();
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Not cancelable, so the user can't dismiss it before the list has loaded.
        /// </summary>
        void ShowLoadingMessage()
        {
            progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Please wait...");
            progress.SetCancelable(false);
            progress.Show();
        }

        /// <summary>
        /// Called from the worker thread. It posts to dialogHandler instead of calling Dismiss
        /// directly, so the dialog is closed on the UI thread.
        /// </summary>
        void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Stops connectivity checks while the activity is not in the foreground.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        /// <summary>
        /// A disposed timer is replaced with a new ten-second one. On first launch the timer
        /// started in OnCreate is already enabled, so no second timer is created.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// The base method is not called, so this activity is not finished; the academic home
        /// screen is started instead.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(STUD_Academic_Home_Activity));
        }

        /// <summary>
        /// Caches a row's views in View.Tag, which is why it derives from Java.Lang.Object.
        /// VlblRowID records the list position the row was filled for.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView VtxtNotesID { get; set; }
            public TextView VlblTitle { get; set; }
            public TextView VlblDesc { get; set; }
            public Button VbtnReadNotes { get; set; }
            public Button VbtnPlayVideo { get; set; }
            public TextView VlblSubject { get; set; }

            public TextView VlblRowID { get; set; }
        }

        public class CustomListAdapterMerchant : BaseAdapter<Merchant>
        {
            private clsGlobal objclsGlobal;
            Dictionary<int, string> myDictionary = new Dictionary<int, string>();

            private Activity context;
            public List<Merchant> list;
            Context MyContext;
            public string[] Current;

            public void Adapter(Context context, List<Merchant> items)
            {
                this.MyContext = context;
                this.list = items;

                Current = new string[items.Count];
                for (int i = 0; i < items.Count; i++) myDictionary.Add(i, "0");
            }
            /// <summary>
            /// The activity is kept so that rows can be inflated and the viewer activities started
            /// from click handlers.
            /// </summary>
            public CustomListAdapterMerchant(Activity _context, List<Merchant> _list) : base()
            {
                this.context = _context;
                this.list = _list;
            }

            public override int Count
            {
                get { return list.Count; }
            }
            public override long GetItemId(int position)
            {
                return position;
            }
            public override Merchant this[int position]
            {
                get { return list[position]; }
            }

            /// <summary>
            /// A recycled view is reused only if it was filled for the same position. Otherwise a
            /// fresh row is inflated, so its id field is empty and the row gets filled below. For
            /// example, a row built for position 0 that is offered for position 7 has RowID "0",
            /// which is not "7", so a new view is inflated and filled for position 7.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                ViewHolder holder;
                if (convertView == null)
                {
                    holder = new ViewHolder();
                    convertView = context.LayoutInflater.Inflate(Resource.Layout.STUD_Today_NotesDetails, parent, false);

                    holder.VtxtNotesID = convertView.FindViewById<TextView>(Resource.Id.txtNotesID);
                    holder.VlblTitle = convertView.FindViewById<TextView>(Resource.Id.lblTitle);
                    holder.VlblDesc = convertView.FindViewById<TextView>(Resource.Id.lblDesc);
                    holder.VbtnReadNotes = convertView.FindViewById<Button>(Resource.Id.btnReadNotes);
                    holder.VbtnPlayVideo = convertView.FindViewById<Button>(Resource.Id.btnPlayVideo);
                    holder.VlblSubject = convertView.FindViewById<TextView>(Resource.Id.lblSubject);
                    holder.VlblSubject.Visibility = ViewStates.Visible;
                    holder.VlblRowID = convertView.FindViewById<TextView>(Resource.Id.lblRowID);

                    convertView.Tag = holder;
                }
                else
                {
                    holder = (ViewHolder)convertView.Tag;

                    if (holder.VlblRowID.Text.Trim() != position.ToString())
                    {
                        holder = new ViewHolder();
                        convertView = null;

                        convertView = context.LayoutInflater.Inflate(Resource.Layout.STUD_Today_NotesDetails, parent, false);
                        holder.VtxtNotesID = convertView.FindViewById<TextView>(Resource.Id.txtNotesID);
                        holder.VlblTitle = convertView.FindViewById<TextView>(Resource.Id.lblTitle);
                        holder.VlblDesc = convertView.FindViewById<TextView>(Resource.Id.lblDesc);
                        holder.VbtnReadNotes = convertView.FindViewById<Button>(Resource.Id.btnReadNotes);
                        holder.VbtnPlayVideo = convertView.FindViewById<Button>(Resource.Id.btnPlayVideo);
                        holder.VlblSubject = convertView.FindViewById<TextView>(Resource.Id.lblSubject);
                        holder.VlblSubject.Visibility = ViewStates.Visible;
                        holder.VlblRowID = convertView.FindViewById<TextView>(Resource.Id.lblRowID);

                        convertView.Tag = holder;
                    }                  
                }
                // Only a freshly inflated row has an empty id field. A row reused for its own
                // position skips this block, so it keeps its text and doesn't get a second set of
                // click handlers.
                if (holder.VtxtNotesID.Text.Trim() == "")
                {
                    holder.VtxtNotesID.Text = list[position].MerchantId.ToString();
                    holder.VlblTitle.Text = list[position].ShopName.ToString();
                    holder.VlblDesc.Text = list[position].ShopNameValue2.ToString();
                    holder.VlblSubject.Text = list[position].ShopNameValue5.ToString();
                    holder.VlblRowID.Text = position.ToString();

                    // Before acting, the handler checks that the row's id still matches the item
                    // at the captured position.
                    holder.VbtnReadNotes.Click += delegate
                    {
                        if (Int64.Parse(holder.VtxtNotesID.Text) == list[position].MerchantId)
                        {
                            if (list[position].ShopNameValue3.ToString() != "")
                            {
                                objclsGlobal = new clsGlobal();
                                // The client ID and the file reference are each encoded with
                                // TripleDESEncode and then URL-encoded, so the encoded text
                                // survives as query values.
                                string id = objclsGlobal.TripleDESEncode(objclsGlobal.GetCurrentClientID().ToString(), "<TRIPLEDES_KEY>");
                                string key = objclsGlobal.TripleDESEncode(list[position].ShopNameValue3.ToString(), "<TRIPLEDES_KEY>");
                                clsGlobal.g_pWebURLNotes = "http://online.notes-portal.example/DownloadClassNotes.aspx?id=@id&key=@key".Replace("@id", System.Web.HttpUtility.UrlEncode(id)).Replace("@key", System.Web.HttpUtility.UrlEncode(key));

                                holder.Dispose();
                                context.StartActivity(typeof(pdfViewerActivity));
                            }
                            else
                            {
                                Toast.MakeText(context, "Notes not available", ToastLength.Short).Show();
                            }
                        }
                    };

                    // The video URL is taken as stored and opened in WebViewNotesActivity.
                    holder.VbtnPlayVideo.Click += delegate
                    {
                        if (Int64.Parse(holder.VtxtNotesID.Text) == list[position].MerchantId)
                        {
                            if (list[position].ShopNameValue4.ToString() != "")
                            {

                                clsGlobal.g_pWebURLNotes = list[position].ShopNameValue4.ToString();
                                holder.Dispose();
                                context.StartActivity(typeof(WebViewNotesActivity));
                            }
                            else
                            {
                                Toast.MakeText(context, "Video not available", ToastLength.Short).Show();
                            }
                        }

                    };

                    // A button is disabled and grayed when its notes file or video value is empty.
                    if (Int64.Parse(holder.VtxtNotesID.Text) == list[position].MerchantId)
                    {
                        if (list[position].ShopNameValue3.ToString() == "") {

                            holder.VbtnReadNotes.Enabled = false;
                            holder.VbtnReadNotes.SetBackgroundColor(Android.Graphics.Color.Gray);
                            holder.VbtnReadNotes.Click -= null;
                        }

                        if (list[position].ShopNameValue4.ToString() == "")
                        {

                            holder.VbtnPlayVideo.Enabled = false;
                            holder.VbtnPlayVideo.SetBackgroundColor(Android.Graphics.Color.Gray);
                            holder.VbtnPlayVideo.Click -= null;
                        }
                    }
                }
            return convertView;
            }
        }

    }
}
