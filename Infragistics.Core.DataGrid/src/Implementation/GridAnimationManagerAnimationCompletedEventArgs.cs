/*
 * Holds the AnimationId of a completed grid animation as event data.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridAnimationManagerAnimationCompletedEventArgs
    {
        public int AnimationId { get; set; }
    }
}
