// Stand-in for Android.Views.MotionEvent (Android host API): a one-pointer touch event; the host (or a test) makes them with Obtain.
namespace Android.Views
{
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        float x, y;

        MotionEvent() { }

        /// <summary>A touch of pointer 0 at (x, y) in the coordinates of the view it is given to.</summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y, MetaState = metaState };
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return new MotionEvent { DownTime = other.DownTime, EventTime = other.EventTime, Action = other.Action, x = other.x, y = other.y, MetaState = other.MetaState };
        }

        public MotionEventActions Action { get; set; }

        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

        public long DownTime { get; private set; }

        public long EventTime { get; private set; }

        public int MetaState { get; private set; }

        public int PointerCount => 1;

        public float GetX() => x;

        public float GetY() => y;

        public float GetX(int pointerIndex) => pointerIndex == 0 ? x : throw new System.ArgumentOutOfRangeException(nameof(pointerIndex));

        public float GetY(int pointerIndex) => pointerIndex == 0 ? y : throw new System.ArgumentOutOfRangeException(nameof(pointerIndex));

        public float RawX => x;

        public float RawY => y;

        public int GetPointerId(int pointerIndex) => 0;

        /// <summary>The index of the pointer with the id; -1 when this event has no such pointer.</summary>
        public int FindPointerIndex(int pointerId) => pointerId == 0 ? 0 : -1;

        /// <summary>Moves the event's position (used when an event is handed from a parent to a child).</summary>
        public void OffsetLocation(float deltaX, float deltaY)
        {
            x += deltaX;
            y += deltaY;
        }

        public void SetLocation(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void Recycle() { }
    }
}
