// Stand-in for Android.Graphics.Drawables.Drawable (Android host API): the bounds and draw call the data grid's cell border drawable uses.
namespace Android.Graphics.Drawables
{
    public partial class Drawable
    {
        Rect bounds;

        /// <summary>Where the drawable draws (empty until set).</summary>
        public Rect Bounds
        {
            get => bounds ??= new Rect();
            set => bounds = value;
        }

        public void SetBounds(int left, int top, int right, int bottom) => Bounds.Set(left, top, right, bottom);

        /// <summary>Draws into the canvas; this host renders nothing, so the base draws nothing.</summary>
        public virtual void Draw(Canvas canvas) { }
    }
}
