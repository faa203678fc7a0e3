using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solmeren.TaxHelper.Tests
{
    /// <summary>
    /// Drives the program's forms: private members by name, the message loop, message boxes,
    /// and a working folder with its own config/userlist.xml.
    /// </summary>
    public class Ui : IDisposable
    {
        /// <summary>
        /// Text of each message box the timer closed, in the order they were closed.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance writes to its own
        /// folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "taxhelper-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved here so Dispose can put the directory and the context back.
        /// </summary>
        private readonly string oldFolder = Directory.GetCurrentDirectory();
        private readonly SynchronizationContext oldContext = SynchronizationContext.Current;
        /// <summary>
        /// A WinForms timer ticks only while a message loop runs on this thread, either WaitFor's
        /// DoEvents or a modal box's own loop, so it can close boxes that block a call.
        /// </summary>
        private readonly System.Windows.Forms.Timer messageCloser = new System.Windows.Forms.Timer { Interval = 50 };

        static Ui()
        {
            // Mono's System.Web, on its first use, swaps in a configuration system that reads the entry
            // assembly's .config, and a test run has none: go on reading App.config, as TaxHelper.exe does
            object client = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Creating and disposing the service triggers the swap, so the order matters: capture
            // the current system first, trigger the swap, then restore it.
            new TaxHelperWebService.TaxHelperWebService().Dispose();
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { client });
        }

        public Ui(string userlist = "<userlist><lastuser nsrsbh=\"\" /><isupdate value=\"0\" /></userlist>")
        {
            // UserList is an absolute path, so the file is written before the directory change and
            // is still found afterwards.
            Directory.CreateDirectory(Path.Combine(Folder, "config"));
            File.WriteAllText(UserList, userlist);
            Directory.SetCurrentDirectory(Folder);
            // as under Application.Run: the background workers report back on this thread
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // message boxes are modal: note their text and close them
            messageCloser.Tick += delegate
            {
                // ToList copies the set first, because closing a box removes it from OpenForms
                // while the loop is still walking it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            messageCloser.Start();
        }

        public string UserList
        {
            get { return Path.Combine(Folder, "config", "userlist.xml"); }
        }

        public System.Xml.XmlDocument UserListDocument()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(UserList);
            return doc;
        }

        /// <summary>
        /// Only instance fields of the runtime type are searched; a missing name makes GetField
        /// return null and GetValue throw, and a wrong T fails the cast.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            // Exceptions thrown by the invoked method come back wrapped in
            // TargetInvocationException, and an overloaded name throws AmbiguousMatchException.
            target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Open<T>() where T : Form
        {
            // Returns the last visible T in OpenForms order, or null when none is shown.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        /// <summary>Pumps the message loop until the condition holds; false when the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before the clock, so a condition that already holds returns
            // true at once; otherwise each round pumps and sleeps 10 ms.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            // The condition never holds, so this always runs the full time and lets timers and
            // posted callbacks run meanwhile.
            WaitFor(() => false, milliseconds);
        }

        public void Dispose()
        {
            // The timer stops first so it does not tick while forms are disposed; the folder is
            // deleted last, after the current directory has moved out of it.
            messageCloser.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            SynchronizationContext.SetSynchronizationContext(oldContext);
            Directory.SetCurrentDirectory(oldFolder);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The stand-in web service, started at the address in App.config, stopped after the tests.</summary>
    public class StandInServer : IDisposable
    {
        /// <summary>
        /// Read once from appSettings; the code appends page names straight after it, so it is
        /// expected to end in '/'.
        /// </summary>
        public static readonly string Url = ConfigurationManager.AppSettings["TaxHelperWebService"];
        private Process process;

        public StandInServer()
        {
            Start();
        }

        public void Start()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the folder holding TaxHelper.slnx; with no such
            // file above, GetDirectoryName reaches null and Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "TaxHelper.slnx")))
                root = Path.GetDirectoryName(root);
            // Takes the first TaxHelperServer.dll found under any build output folder; First
            // throws when there is none.
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "TaxHelperServer", "bin"), "TaxHelperServer.dll", SearchOption.AllDirectories).First();
            // The dll path is quoted in case it holds spaces, and --urls gets the address without
            // its trailing slash.
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls " + Url.TrimEnd('/')) { UseShellExecute = false });
            Assert.True(Ui.WaitFor(Answers, 30000), "the stand-in server did not answer");
        }

        private static bool Answers()
        {
            try
            {
                // Any WebException, whether a refused connection or an HTTP error status, counts
                // as not answering yet; other exceptions propagate.
                using (WebClient client = new WebClient())
                    client.DownloadString(Url + "Download.aspx");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void Stop()
        {
            process.Kill();
            // Waiting for exit means the process is gone before Stop returns, so Start can launch
            // a new one.
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// xUnit creates one StandInServer before the first test marked [Collection("server")] and
    /// disposes it after the last one.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<StandInServer>
    {
    }
}
