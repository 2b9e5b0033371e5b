namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The platform view a cell presenter shows; the platform layer casts it to its own view type.
    /// </summary>
    internal interface INativeCell
    {
    }
}
