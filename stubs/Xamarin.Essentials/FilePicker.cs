// Stand-in for Xamarin.Essentials.FilePicker/FileResult (the system file picker): the host answers a pick with a file path.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class PickOptions
    {
        public string PickerTitle { get; set; }
    }

    public static class FilePicker
    {
        /// <summary>The host's answer to a pick: the chosen file's path, or null when the user cancels.</summary>
        public static Func<PickOptions, string> Host { get; set; }

        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            string path = Host?.Invoke(options);
            return Task.FromResult(path == null ? null : new FileResult(path));
        }
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; }

        public string FileName { get; set; }

        public Task<Stream> OpenReadAsync()
        {
            return Task.FromResult<Stream>(File.OpenRead(FullPath));
        }
    }
}
