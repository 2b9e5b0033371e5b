// Stand-in for Java.IO.InputStream (Android host API): reads return -1 at the end, as Java's do.
namespace Java.IO
{
    public abstract partial class InputStream : Java.Lang.Object
    {
        public abstract int Read();

        public virtual int Read(byte[] b) => Read(b, 0, b.Length);

        public virtual int Read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            int c = Read();
            if (c == -1) return -1;
            b[off] = (byte)c;
            int i = 1;
            for (; i < len; i++)
            {
                c = Read();
                if (c == -1) break;
                b[off + i] = (byte)c;
            }
            return i;
        }

        public virtual void Close() { }
    }
}
