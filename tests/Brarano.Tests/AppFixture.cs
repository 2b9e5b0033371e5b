using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Views;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>
    /// The app keeps its files under $HOME and its managers are process-wide singletons that take
    /// their paths once, so every app test of this process shares one HOME, set up here before the
    /// app is touched: settings.xml points the PAD at 127.0.0.1 on a port where nothing listens yet.
    /// </summary>
    public static class App
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "brarano-app-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly int PadPort = FreePort();

        static App()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Write_Settings(Home, PadPort);
        }

        public static void Write_Settings(string home, int port)
        {
            Directory.CreateDirectory(Path.Combine(home, "Documents", "SETTINGS"));
            File.WriteAllText(Path.Combine(home, "Documents", "SETTINGS", "settings.xml"),
                "<?xml version=\"1.0\"?>\n<Settings_Values>\n  <PAD_PORT>" + port + "</PAD_PORT>\n  <PAD_IP>127.0.0.1</PAD_IP>\n</Settings_Values>\n");
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the app's launcher activity on the Android stand-in, as the launcher does.</summary>
        public static AndroidHost Start()
        {
            _ = Home;
            return AndroidHost.Start(typeof(MainActivity).Assembly);
        }

        /// <summary>What a valid key does: the app's start behind the licence check.</summary>
        public static void Initialize_All(AndroidHost host)
        {
            host.Run(() => typeof(MainActivity).GetMethod("Initialize_All", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Activity, null));
            host.WaitIdle();
        }

        /// <summary>
        /// A finished test's activity stays subscribed to the testers' static events, and each start
        /// subscribes the controller once more to the PAD data: tests that play the lane start from none.
        /// </summary>
        public static void Unsubscribe_All()
        {
            foreach (var field in typeof(MainActivity).Assembly.GetTypes().Where(t => t.Namespace == "Brarano.Classes")
                .SelectMany(t => t.GetFields(BindingFlags.NonPublic | BindingFlags.Static)).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                field.SetValue(null, null);
        }

        public static void Until(Func<bool> condition, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Thread.Sleep(10);
            }
        }

        public static bool Shown(AndroidHost host, string id)
        {
            return host.Run(() => AndroidHost.IsOnScreen(host.Find(id)));
        }

        public static string Text(AndroidHost host, string id)
        {
            return host.Run(() => host.Find<Android.Widget.TextView>(id).Text);
        }
    }

    [CollectionDefinition("app", DisableParallelization = true)]
    public class AppCollection { }
}
