// Stand-in for Android.Util.Log (Android host API): log lines go to standard error, as logcat lines.
namespace Android.Util
{
    public partial class Log
    {
        static int Write(char level, string tag, string msg)
        {
            System.Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return 1;
        }

        public static int Debug(string tag, string msg) => Write('D', tag, msg);

        public static int Error(string tag, string msg) => Write('E', tag, msg);

        public static int Info(string tag, string msg) => Write('I', tag, msg);

        public static int Warn(string tag, string msg) => Write('W', tag, msg);

        public static int Verbose(string tag, string msg) => Write('V', tag, msg);
    }
}
