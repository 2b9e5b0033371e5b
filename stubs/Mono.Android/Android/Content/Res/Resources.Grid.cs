// Stand-in for Android.Content.Res.Resources (Android host API): the asset manager reached through the resources, as the data grid's image cell reads it.
namespace Android.Content.Res
{
    public partial class Resources
    {
        AssetManager assets;

        public AssetManager Assets => assets ??= new AssetManager();
    }
}
