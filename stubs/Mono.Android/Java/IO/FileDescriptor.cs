// Stand-in for Java.IO.FileDescriptor (Android host API): an open file of this machine.
namespace Java.IO
{
    public partial class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(System.IO.Stream stream) { Stream = stream; }

        internal System.IO.Stream Stream { get; }

        public bool Valid() => Stream.CanRead || Stream.CanWrite;
    }
}
