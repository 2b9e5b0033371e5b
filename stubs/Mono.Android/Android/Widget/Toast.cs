// Stand-in for Android.Widget.Toast (Android host API): a shown toast is kept by the host, which prints the last ones.
namespace Android.Widget
{
    public partial class Toast : Java.Lang.Object
    {
        Toast(string text, ToastLength duration) { Text = text; Duration = duration; }

        public string Text { get; private set; }

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text ?? "", duration);

        public static Toast MakeText(Android.Content.Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId), duration);

        public void SetText(string s) { Text = s ?? ""; }

        public virtual void Show() { Android.App.AndroidHost.AddToast(Text); }
    }
}
