/// <summary>
/// Holds compile-time string constants for the grid assembly's name, product and description, and
/// for the base name of its string resources.
/// </summary>
internal class AssemblyRef {
    public const string BaseResourceName = "Infragistics.XamarinAndroid.Controls.Grids.strings";
    internal const string AssemblyName = "Infragistics.Xamarin.Android.DataGrid";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Data Grid Component for Android";
}
