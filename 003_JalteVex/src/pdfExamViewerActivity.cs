/*
 * Activity that runs only the base creation step and sets no layout, so it shows an empty window.
 */
using Android.App;
using Android.OS;

namespace JalteVex
{
    [Activity(Label = "pdfExamViewerActivity")]
    public class pdfExamViewerActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
        }
    }
}
