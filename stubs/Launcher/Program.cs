// Stand-in for the Android host: starts the app's [Activity(MainLauncher = true)] activity, runs its life cycle on one UI
// thread, answers permission requests, and turns lines typed on standard input into taps, typing, editor actions, item
// picks, menu and dialog presses on views named by their id, printing the visible screen after each.
using System;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Launcher
{
    static class Program
    {
        const string Usage = "usage: Launcher [--deny-permissions] [--app <assembly.dll>]\n"
            + "lines: tap ID | type ID TEXT | enter ID | pick ID N | menu ID | touch ID TEXT | dialog positive|negative|neutral | wait MS | screen | quit\n"
            + "       file PATH (the file picker's next answers: that file; 'file' alone: cancel)";

        static int Main(string[] args)
        {
            string appPath = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--deny-permissions": AndroidHost.PermissionPolicy = permission => false; break;
                    case "--app" when i + 1 < args.Length: appPath = args[++i]; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            var app = appPath != null ? Assembly.LoadFrom(appPath) : Assembly.Load("Brarano");

            using var host = new AndroidHost();
            host.Crashed += e =>
            {
                // On Android an exception on the main thread ends the app's process.
                Console.Out.Flush();
                Console.Error.WriteLine("app crashed: " + e);
                Environment.Exit(1);
            };
            host.StartActivity(AndroidHost.FindMainLauncher(app));
            Console.Write(host.Screen());

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit" || line == "exit") break;
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "file" || line.StartsWith("file "))
                {
                    // The system file picker: the user's choice for the picks that follow.
                    string path = line.Length > 5 ? System.IO.Path.GetFullPath(line.Substring(5).Trim()) : null;
                    Xamarin.Essentials.FilePicker.Host = options => path;
                    Console.WriteLine("> " + line);
                    continue;
                }
                Console.WriteLine("> " + line);
                Console.Write(host.Execute(line));
            }
            return 0;
        }
    }
}
