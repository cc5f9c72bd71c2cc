/*
 * Marks entry screen with IsCBSE set, choosing the CBSE lists and checks.
 */
using Android.App;

namespace JalteVex
{
    [Activity(Label = "EMP_StudCBSE_ExamActivity", Theme = "@style/AppTheme")]
    public class EMP_StudCBSE_ExamActivity : EMP_StudExamActivity
    {
        protected override bool IsCBSE => true;
    }
}
