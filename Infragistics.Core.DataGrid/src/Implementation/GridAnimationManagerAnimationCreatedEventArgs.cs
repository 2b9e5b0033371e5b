/*
 * Holds the AnimationId of a newly created grid animation as event data.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridAnimationManagerAnimationCreatedEventArgs
    {
        public int AnimationId { get; set; }
    }
}
