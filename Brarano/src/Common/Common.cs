/*
 * Provides Android storage helpers and a print adapter. GetFilePath builds a path in the app's
 * internal files directory, and WriteFileToStorageAsync uses it to copy a bundled asset there
 * once. PrintPDFAdapter streams an existing file to the Android print framework in chunks and
 * reports the outcome through the framework's callbacks.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Print;
using Android.Util;
using Java.IO;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Brarano.Common
{
    public class Common
    {
        public static String GetAppPath(Context context)
        {
            var dir = new Java.IO.File(Android.OS.Environment.DirectoryDownloads + Java.IO.File.Separator);
            if (dir.Exists() == false)
            {
                dir.Mkdir();
            }
            // The returned path is the Downloads folder under external storage and ends with a
            // separator.
            return System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads + Java.IO.File.Separator);
        }

        /// <summary>
        /// There is no await inside, so the copy runs synchronously on the caller's thread.
        /// </summary>
        public static async Task WriteFileToStorageAsync(Context context, string fileName)
        {

            AssetManager assetManager = context.Assets;

            // The copy happens only when the target file is absent, so an existing file is never
            // overwritten.
            if (!new Java.IO.File(GetFilePath(context, fileName)).Exists())
            {
                try
                {
                    Stream inputStream;
                    inputStream = assetManager.Open(fileName);
                    FileOutputStream fileOutputStream = new FileOutputStream(GetFilePath(context, fileName));
                    byte[] buffer = new byte[1024 * 8];
                    int length = 0;
                    // Each Read returns the number of bytes it read, and a return of 0 ends the
                    // loop.
                    while ((length = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileOutputStream.Write(buffer, 0, length);
                    }
                }
                catch (Java.IO.FileNotFoundException fileNotFoundException)
                {
                    fileNotFoundException.PrintStackTrace();
                }
                catch (Java.IO.IOException ioException)
                {
                    ioException.PrintStackTrace();
                }
            }
        }
        public static String GetFilePath(Context context, string fileName)
        {
            // For example, fileName "a.pdf" gives the files directory followed by the separator
            // and "a.pdf".
            return context.FilesDir?.ToString() + Java.IO.File.Separator + fileName;
        }
    }

    /// <summary>
    /// Treats the file at path as one document with an unknown page count.
    /// </summary>
    public class PrintPDFAdapter : PrintDocumentAdapter
    {
        Context context;
        String path;
        public PrintPDFAdapter(Context context, String path)
        {
            this.context = context;
            this.path = path;
        }
        public override void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, global::Android.OS.CancellationSignal cancellationSignal, PrintDocumentAdapter.LayoutResultCallback callback, Bundle extras)
        {

            if (cancellationSignal.IsCanceled)
            {
                callback.OnLayoutCancelled();
                return;
            }

            PrintDocumentInfo pdi = new PrintDocumentInfo.Builder(MainActivity.fileName).SetContentType(PrintContentType.Document).SetPageCount(PrintDocumentInfo.PageCountUnknown).Build();

            // The second argument tells the framework whether the layout changed, which is true
            // when the attributes differ.
            callback.OnLayoutFinished(pdi, !newAttributes.Equals(oldAttributes));
        }

        public override void OnWrite(PageRange[] pages, Android.OS.ParcelFileDescriptor destination, global::Android.OS.CancellationSignal cancellationSignal, PrintDocumentAdapter.WriteResultCallback callback)
        {

            InputStream input = null;
            OutputStream output = null;

            try
            {
                input = new FileInputStream(new Java.IO.File(path));
                output = new FileOutputStream(destination.FileDescriptor);

                byte[] buf = new byte[1024 * 8];
                int bytesRead;

                // Java's read returns -1 at the end of the stream, so any value of zero or more is
                // written out, and cancellation is checked after each chunk.
                while ((bytesRead = input.Read(buf)) >= 0 && !cancellationSignal.IsCanceled)
                {
                    output.Write(buf, 0, bytesRead);

                }

                if (cancellationSignal.IsCanceled)
                {
                    callback.OnWriteCancelled();
                }
                else
                {
                    // All pages are reported because the whole file is copied, whatever range was
                    // requested.
                    callback.OnWriteFinished(new PageRange[] { PageRange.AllPages });
                }
            }
            catch (Exception e)
            {
                callback.OnWriteFailed(e.Message);
            }
            finally
            {
                try
                {
                    // The null checks cover a failure that happened before one or both streams
                    // were opened.
                    input?.Close();
                    output?.Close();
                }
                catch (Java.IO.IOException e)
                {
                    Log.Error("", e.Message ?? "");
                }
            }
        }
    }
}
