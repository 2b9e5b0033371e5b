// Stand-in for Android.Views.IMenuItem (Android host API).
namespace Android.Views
{
    public partial interface IMenuItem
    {
        int ItemId { get; }

        string TitleFormatted { get; }

        bool IsChecked { get; }

        bool IsVisible { get; }

        IMenuItem SetTitle(string title);

        IMenuItem SetChecked(bool @checked);
    }
}
