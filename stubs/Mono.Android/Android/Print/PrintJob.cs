// Stand-in for Android.Print.PrintJob (Android host API): a job of the host's print spooler and the file it printed to.
namespace Android.Print
{
    public partial class PrintJob : Java.Lang.Object
    {
        internal PrintJob(string name) { Name = name; }

        public string Name { get; }

        /// <summary>The spool file the job's document was written to (stand-in for the printer's output).</summary>
        public string OutputFile { get; internal set; }

        /// <summary>The adapter's last outcome: "finished", "failed: …" or "cancelled"; null while queued.</summary>
        public string Outcome { get; internal set; }

        public bool IsCompleted => Outcome == "finished";

        public bool IsFailed => Outcome != null && Outcome.StartsWith("failed");

        public bool IsCancelled => Outcome == "cancelled";
    }
}
