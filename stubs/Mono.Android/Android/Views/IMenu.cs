// Stand-in for Android.Views.IMenu (Android host API).
namespace Android.Views
{
    public partial interface IMenu
    {
        int Size();

        IMenuItem GetItem(int index);

        IMenuItem FindItem(int id);
    }
}
