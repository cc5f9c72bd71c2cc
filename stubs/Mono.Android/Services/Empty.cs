// Stand-in types for namespaces that the app's files import and use nothing of (one type with Android's name each).
namespace Android.Conferences { public partial class Conference { } }
namespace Android.Media.TV { public partial class TvInputManager { } }
namespace Android.InputMethodServices { public partial class InputMethodService { } }
namespace Android.Support.V4.Content { public partial class ContextCompat { } }
namespace Android.Support.V4.App { public partial class ActivityCompat { } }
namespace Android.Support.V4.View { public partial class ViewCompat { } }
namespace Android.Support.V4.Widget { public partial class SwipeRefreshLayout { } }
namespace Android.Support.Annotation { public partial class NonNullAttribute : System.Attribute { } }
namespace Android.Gms.Common.Apis { public partial class ApiException { } }
namespace Android.Icu.Text { public partial class Transliterator { } public partial class CaseMap { } }
namespace Android.Icu.Util { public partial class Calendar { } }
namespace Android.Print { public partial class PrintManager { } }
namespace Android.Graphics.Pdf { public partial class PdfRenderer { } }
namespace Android.Graphics.Drawables { public partial class Drawable { } }
namespace Android.Telephony { public partial class TelephonyManager { } }
namespace Android.Provider { public partial class Settings { } }
namespace Java.Text { public partial class SimpleDateFormat { } }
namespace Java.Net { public partial class URL { } }
namespace Java.Util { public partial class Date { } }
namespace Square.Picasso { public partial class Picasso { } }
namespace Android.OS { public partial class Environment { } }
namespace Android.Util { public static partial class Log { } }
