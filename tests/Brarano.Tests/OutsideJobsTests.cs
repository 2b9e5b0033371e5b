/*
 * Tests the app's outward jobs by driving its screens through AndroidHost and then checking what
 * lands outside the app: the print service's jobs, the PDF under Download, the files on the SCP
 * side, and the PAD IP field after an mDNS search. The permission, export-import and find jobs go
 * through Assert_In_Child, which starts this same assembly again under unshare. Main in that child
 * picks the job by name, runs it and prints a passed line that the parent looks for. Until and
 * Holds poll for results the app produces asynchronously.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Print;
using Android.Widget;
using Brarano.Classes;
using PadUnit;
using UglyToad.PdfPig;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>
    /// The jobs that reach outside the app: the printed report, the screen PDF, settings export and
    /// import over SCP to the PAD, and finding the PAD by its serial over mDNS. The last two need
    /// port 22 and multicast, so they run in a child process (Main below) inside a network namespace
    /// of its own where loopback is the only interface, and the test checks what it reports.
    /// </summary>
    [Collection("app")]
    public class OutsideJobsTests
    {
        /// <summary>The PDF buttons sit in the testing area the app hides at start, so the tests press them as the code does.</summary>
        static void Press(AndroidHost host, string id)
        {
            // The click runs inside host.Run like other view access in these tests, and WaitIdle
            // lets what it starts settle before the caller inspects the outcome.
            host.Run(() => host.Find<Button>(id).PerformClick());
            host.WaitIdle();
        }

        static PrintJob[] Print_Jobs(AndroidHost host)
        {
            // Returns every job the print service holds, including jobs from earlier tests in this
            // process, so callers compare the counts taken before and after a press.
            return host.Run(() => ((PrintManager)host.Activity.GetSystemService(Context.PrintService)).PrintJobs.ToArray());
        }

        [Fact]
        public void The_report_prints_the_licence_plate_and_the_measured_brake_values()
        {
            using var host = App.Start();
            App.Initialize_All(host);
            host.Run(() =>
            {
                Results.Instance.Initialize();
                Results.Instance.LICENSE_PLATE = "8841-KLM";
                Results.Instance.Axles[0].Service_Left = 3.21;
                Results.Instance.Axles[0].Service_Right = 2.87;
                Results.Instance.Axles[1].Parking_Right = 1.46;
                Results.Instance.Axles[0].SuspensionLeftWeight = 500;
            });
            // Jobs left by earlier tests in this process are counted here and skipped below, so
            // Single demands exactly one new job from this press.
            int before = Print_Jobs(host).Length;

            Press(host, "Button_PDF_Test");

            PrintJob job = Print_Jobs(host).Skip(before).Single();
            // The job's outcome text is the failure message, so a job that did not complete
            // explains itself.
            Assert.True(job.IsCompleted, job.Outcome);
            using var pdf = PdfDocument.Open(job.OutputFile);
            // The page texts are joined with spaces, so each expected value only has to occur
            // somewhere in the report; 6.08 is the sum of the two service values, 3.21 + 2.87.
            string text = string.Join(" ", pdf.GetPages().Select(p => p.Text));
            Assert.Contains("8841-KLM", text);
            foreach (string value in new[] { "3.21", "2.87", "1.46", "65%", "6.08" })
                Assert.Contains(value, text);
            Assert.DoesNotContain("12000.0", text);
        }

        [Fact]
        public void Without_the_storage_permission_the_app_says_so_and_the_report_button_prints_nothing()
        {
            Assert_In_Child("deny");
        }

        [Fact]
        public void The_screen_PDF_is_a_valid_one_page_A4_PDF_in_Download()
        {
            using var host = App.Start();
            App.Initialize_All(host);
            string file = Path.Combine(App.Home, "sdcard", "Download", "Sample2.pdf");
            // A file from an earlier run would let the open below succeed without this press
            // writing anything.
            if (File.Exists(file)) File.Delete(file);

            Press(host, "Button_PDF_test_2");

            using var pdf = PdfDocument.Open(file);
            var page = Assert.Single(pdf.GetPages());
            // 595 by 842 points is the A4 page size in PDF units.
            Assert.Equal(595, page.Width);
            Assert.Equal(842, page.Height);
        }

        [Fact]
        public void Export_puts_the_three_files_on_the_unit_and_import_brings_changed_ones_back()
        {
            Assert_In_Child("export-import");
        }

        [Fact]
        public void Find_fills_the_PAD_IP_of_the_unit_with_the_serial_typed_and_an_unknown_serial_changes_nothing()
        {
            Assert_In_Child("find");
        }

        /// <summary>
        /// Runs Main(job) in a child process under unshare, in a new network namespace with only
        /// loopback up and multicast routed to it (a fresh process also has no permission granted yet).
        /// </summary>
        static void Assert_In_Child(string job)
        {
            // unshare -r maps the caller to root in a new user namespace so the ip commands are
            // allowed, and -n gives the process its own network namespace.
            var start = new ProcessStartInfo("unshare")
            {
                RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
            };
            // With sh -c, the first argument after the script becomes $0 and the rest become $@,
            // so dotnet gets the assembly path, then outside-job and the job name; exec replaces
            // the shell, so the exit code checked below is the child's own.
            foreach (string arg in new[] { "-rn", "sh", "-c",
                "ip link set lo up && ip link set lo multicast on && ip route add 224.0.0.0/4 dev lo && exec dotnet \"$0\" \"$@\"",
                typeof(OutsideJobsTests).Assembly.Location, "outside-job", job })
                start.ArgumentList.Add(arg);
            using var child = Process.Start(start);
            // Standard error is read asynchronously while standard output is read to its end, so
            // neither pipe can fill up and block the child.
            var error = child.StandardError.ReadToEndAsync();
            string output = child.StandardOutput.ReadToEnd();
            // The 120 s bound makes a hung child fail the test instead of stalling the run.
            Assert.True(child.WaitForExit(120000), "the job did not end");
            Assert.True(child.ExitCode == 0, "exit code " + child.ExitCode + "\n" + output + error.Result);
            // Exit code 0 alone is not enough: the line printed by Main shows that the named job
            // ran its checks.
            Assert.Contains("outside-job " + job + " passed", output);
        }

        /// <summary>The entry point of the child process: runs one job and exits 0 once its checks hold.</summary>
        public static int Main(string[] args)
        {
            // Exit code 2 marks wrong arguments or an unknown job. Exit code 1 marks an exception
            // from the job's checks, which is printed to standard output and so appears in the
            // parent's failure message.
            if (args.Length != 2 || args[0] != "outside-job") return 2;
            try
            {
                if (args[1] == "deny") Deny();
                else if (args[1] == "export-import") Export_Import();
                else if (args[1] == "find") Find();
                else return 2;
                Console.WriteLine("outside-job " + args[1] + " passed");
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return 1;
            }
        }

        /// <summary>Waits for the condition; a file still being written (IOException) counts as not yet.</summary>
        static void Until(Func<bool> condition, string what)
        {
            var clock = Stopwatch.StartNew();
            // Polls every 100 ms and gives up after about 15 s, using the description as the
            // timeout message; any exception other than IOException escapes at once.
            while (!Holds(condition))
            {
                if (clock.ElapsedMilliseconds > 15000) throw new TimeoutException(what);
                Thread.Sleep(100);
            }
        }

        static void Deny()
        {
            // The policy is static and refuses every permission for the rest of the process, which
            // is why this job runs only in a child.
            AndroidHost.PermissionPolicy = permission => false;
            using var host = App.Start();
            App.Initialize_All(host);

            Press(host, "Button_PDF_Test");

            Assert.Contains("You must accept this permission", AndroidHost.Toasts);
            // Assert.Empty covers every job of this fresh process, not just new ones.
            Assert.Empty(Print_Jobs(host));
        }

        static bool Holds(Func<bool> condition)
        {
            try { return condition(); }
            catch (IOException) { return false; }
        }

        static void Open_General_Settings(AndroidHost host)
        {
            host.Tap("btnOpen_Menu");
            // 8520 is the password that the StartTests drawer test shows to be accepted.
            host.Type("txtPassword", "8520");
            host.Tap("Button_Accept_Password");
            host.Menu("Setup_Btn");
        }

        static void Change(string file, string field, string value)
        {
            // SetElementValue replaces the value of the named child of the root, or adds that
            // child if it is missing, and the file is saved in place for the app's import to read.
            var xml = XDocument.Load(file);
            xml.Root.SetElementValue(field, value);
            xml.Save(file);
        }

        static void Export_Import()
        {
            string media = Path.Combine(App.Home, "unit-media");
            // The SCP server on port 22 of the namespace's loopback keeps what it receives in
            // unit-media, which the checks below read directly.
            using var unit = new Pad_Unit("127.0.0.1", App.PadPort, 42);
            using var ssh = new Pad_Ssh("127.0.0.1", 22, media);
            unit.Start();
            ssh.Start();
            using var host = App.Start();
            App.Initialize_All(host);
            // Export and import need the link to the unit, so the job fails here at once if it
            // cannot connect.
            Assert.True(PAD_Manager.Instance.Connect());
            // language.xml is written once a language is loaded; settings and calibration files exist from the start.
            host.Run(() => Language_Manager.Instance.Export());
            Open_General_Settings(host);
            string documents = Path.Combine(App.Home, "Documents");
            string[] appFiles = { Path.Combine(documents, "SETTINGS", "settings.xml"), documents + "\\Calibration\\calibration.xml", Path.Combine(documents, "LANGUAGE", "language.xml") };
            string[] unitFiles = { "settings.xml", "calibration.xml", "language.xml" };

            host.Tap("Button_Export_Settings");
            host.Dialog("positive");

            // First all three names must appear, then each copy must match the app's file; a file
            // still being written throws IOException, which Until treats as not yet.
            Until(() => unitFiles.All(f => File.Exists(Path.Combine(media, f))), "the three files on the unit");
            // The lambda captures i, but Until returns before the loop advances, so each wait
            // reads the file for its own index.
            for (int i = 0; i < 3; i++)
                Until(() => File.ReadAllText(Path.Combine(media, unitFiles[i])) == File.ReadAllText(appFiles[i]), unitFiles[i] + " as the app has it");

            // These two values change only on the unit side, so the managers can hold them after
            // import only if the files came back.
            Change(Path.Combine(media, "settings.xml"), "MINIMUM_BRAKE_FORCE", "650");
            Change(Path.Combine(media, "calibration.xml"), "BRAKE_TESTER_CAL_LEFT_VOLS_ZERO", "0.25");

            host.Tap("Button_Import_Settings");
            host.Dialog("positive");

            Until(() => Settings_Manager.Instance.CURRENT.MINIMUM_BRAKE_FORCE == 650, "the imported setting");
            Until(() => Calibration_Manager.Instance.CURRENT.BRAKE_TESTER_CAL_LEFT_VOLS_ZERO == 0.25, "the imported calibration");
            // The link is closed here, before the host and the servers are disposed at the end of
            // the using scope.
            PAD_Manager.Instance.Disconnect();
        }

        static void Find()
        {
            // The announcement answers for 42, the serial typed below, with the loopback address;
            // the namespace routes multicast to loopback, so the app's query reaches it.
            using var announcement = new Pad_Mdns("127.0.0.1", 42, 22);
            announcement.Start();
            using var host = App.Start();
            App.Initialize_All(host);
            Open_General_Settings(host);
            // This value is not the announced address, so the next check can tell that an unknown
            // serial left the field alone.
            host.Type("txtPadIp", "10.9.9.9");

            host.Type("txtPadSerial", "43");
            host.Tap("BtnPadIp");
            // Entry 67 of the loaded language is what is compared, so the check holds whichever
            // language is loaded.
            Until(() => AndroidHost.Toasts.Contains(Language_Manager.Instance.Get_Entrie(67)), "the not-found message");
            Assert.Equal("10.9.9.9", App.Text(host, "txtPadIp"));

            host.Type("txtPadSerial", "42");
            host.Tap("BtnPadIp");
            Until(() => App.Text(host, "txtPadIp") == "127.0.0.1", "the unit's address in the PAD IP field");
        }
    }
}
