// Stand-in for Android.Print.PrintDocumentAdapter (Android host API): the app's side of a print job; the print spooler calls it.
namespace Android.Print
{
    public abstract partial class PrintDocumentAdapter : Java.Lang.Object
    {
        public virtual void OnStart() { }

        public abstract void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, Android.OS.CancellationSignal cancellationSignal, LayoutResultCallback callback, Android.OS.Bundle extras);

        public abstract void OnWrite(PageRange[] pages, Android.OS.ParcelFileDescriptor destination, Android.OS.CancellationSignal cancellationSignal, WriteResultCallback callback);

        public virtual void OnFinish() { }

        public partial class LayoutResultCallback : Java.Lang.Object
        {
            internal LayoutResultCallback() { }

            internal PrintDocumentInfo Info { get; private set; }

            internal string Outcome { get; private set; }

            /// <summary>
            /// These callback methods record the outcome for the stub spooler to read; Android's
            /// public callback methods have empty bodies, and the framework supplies subclasses
            /// that act on them.
            /// </summary>
            public virtual void OnLayoutFinished(PrintDocumentInfo info, bool changed) { Info = info; Outcome = "finished"; }

            public virtual void OnLayoutFailed(string error) { Outcome = "failed: " + error; }

            public virtual void OnLayoutCancelled() { Outcome = "cancelled"; }
        }

        public partial class WriteResultCallback : Java.Lang.Object
        {
            internal WriteResultCallback() { }

            internal string Outcome { get; private set; }

            public virtual void OnWriteFinished(PageRange[] pages) { Outcome = "finished"; }

            public virtual void OnWriteFailed(string error) { Outcome = "failed: " + error; }

            public virtual void OnWriteCancelled() { Outcome = "cancelled"; }
        }
    }
}
