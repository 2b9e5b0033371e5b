/*
 * Holds the AnimationId of a canceled grid animation as event data.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridAnimationManagerAnimationCanceledEventArgs
    {
        public int AnimationId { get; set; }
    }
}
