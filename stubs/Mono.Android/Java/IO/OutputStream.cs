// Stand-in for Java.IO.OutputStream (Android host API).
namespace Java.IO
{
    public abstract partial class OutputStream : Java.Lang.Object
    {
        public abstract void Write(int b);

        public virtual void Write(byte[] b) => Write(b, 0, b.Length);

        public virtual void Write(byte[] b, int off, int len)
        {
            // Unlike Java, bounds aren't checked before writing.
            for (int i = 0; i < len; i++) Write(b[off + i]);
        }

        public virtual void Flush() { }

        public virtual void Close() { }
    }
}
