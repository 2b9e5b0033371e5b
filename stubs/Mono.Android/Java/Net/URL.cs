// Stand-in for Java.Net.URL (Android host API): opens file: and http(s): addresses as streams.
using System;
using System.IO;
using System.Net.Http;

namespace Java.Net
{
    public partial class URL : Java.Lang.Object
    {
        static readonly HttpClient http = new HttpClient();
        readonly Uri uri;

        public URL(string spec)
        {
            // Java throws MalformedURLException, not plain IOException.
            if (!Uri.TryCreate(spec, UriKind.Absolute, out uri))
                throw new Java.IO.IOException("no protocol: " + spec);
        }

        public override string ToString() => uri.ToString();

        /// <summary>The content at the address, read into memory.</summary>
        public Stream OpenStream()
        {
            if (uri.IsFile)
                return File.OpenRead(uri.LocalPath);
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                var ms = new MemoryStream();
                // A failing HTTP status throws HttpRequestException, not Java's IOException.
                using (var s = http.GetStreamAsync(uri).GetAwaiter().GetResult())
                    s.CopyTo(ms);
                ms.Position = 0;
                return ms;
            }
            throw new Java.IO.IOException("unknown protocol: " + uri.Scheme);
        }
    }
}
