// Stand-in for Android.Print.PrintManager (Android host API): the print spooler runs the adapter's layout and write steps into a file of $HOME/PrintSpool.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Print
{
    public partial class PrintManager : Java.Lang.Object
    {
        internal static readonly PrintManager Instance = new PrintManager();
        static readonly List<PrintJob> jobs = new List<PrintJob>();

        PrintManager() { }

        /// <summary>The folder the spooler writes printed documents to.</summary>
        public static string SpoolFolder => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "PrintSpool");

        public IList<PrintJob> PrintJobs { get { lock (jobs) return jobs.ToArray(); } }

        /// <summary>Queues the job; the spooler then runs OnStart, OnLayout, OnWrite (into the spool file) and OnFinish on the UI thread.</summary>
        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            var job = new PrintJob(printJobName);
            lock (jobs) jobs.Add(job);
            Android.App.AndroidHost.Post(() => Spool(job, documentAdapter, attributes));
            return job;
        }

        static void Spool(PrintJob job, PrintDocumentAdapter adapter, PrintAttributes attributes)
        {
            var cancellation = new Android.OS.CancellationSignal();
            adapter.OnStart();
            try
            {
                var layout = new PrintDocumentAdapter.LayoutResultCallback();
                adapter.OnLayout(null, attributes, cancellation, layout, new Android.OS.Bundle());
                // The outcome is read as soon as OnLayout returns. An adapter that reports through
                // the callback later, which Android allows, is recorded here as failed.
                job.Outcome = layout.Outcome ?? "failed: layout gave no result";
                if (layout.Outcome != "finished") return;

                Directory.CreateDirectory(SpoolFolder);
                string name = layout.Info?.Name ?? job.Name;
                string file = Path.Combine(SpoolFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + string.Join("_", name.Split(Path.GetInvalidFileNameChars())));
                var destination = Android.OS.ParcelFileDescriptor.CreateForWrite(file);
                var write = new PrintDocumentAdapter.WriteResultCallback();
                // This stub always asks for all pages and never signals cancellation, while
                // Android's spooler passes the page ranges the user chose and can cancel the job.
                try { adapter.OnWrite(new[] { PageRange.AllPages }, destination, cancellation, write); }
                finally { destination.Close(); }
                job.OutputFile = file;
                job.Outcome = write.Outcome ?? "failed: write gave no result";
            }
            finally
            {
                adapter.OnFinish();
                Android.Util.Log.Info("PrintManager", "print job " + job.Name + ": " + job.Outcome + (job.OutputFile != null ? " -> " + job.OutputFile : ""));
            }
        }
    }
}
