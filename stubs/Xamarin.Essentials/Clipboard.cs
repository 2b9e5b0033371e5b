// Stand-in for Xamarin.Essentials.Clipboard (the device clipboard): one clipboard for the process.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Clipboard
    {
        static readonly object Gate = new object();
        static string text;

        public static event EventHandler<EventArgs> ClipboardContentChanged;

        public static bool HasText { get { lock (Gate) return !string.IsNullOrEmpty(text); } }

        public static Task SetTextAsync(string value)
        {
            lock (Gate) text = value;
            ClipboardContentChanged?.Invoke(null, EventArgs.Empty);
            return Task.CompletedTask;
        }

        public static Task<string> GetTextAsync()
        {
            lock (Gate) return Task.FromResult(text);
        }
    }
}
