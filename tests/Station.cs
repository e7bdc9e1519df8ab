/*
 * Gives each test its own stub line server and form. The constructor starts LineServer under
 * dotnet on free loopback ports with a copy of its data.json, optionally edited, writes an ini
 * that points the form at that server, and opens the first form. Tests drive forms through Scan
 * and Key, read controls with Text, Dialog and Viewer, and check the server side by counting lines
 * of its standard output with Count. WaitFor pumps Windows messages on the test thread until a
 * condition holds. Dispose closes the forms, stops the server, restores the previous
 * SynchronizationContext and deletes the temp directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AxAcroPDFLib;
using CalreTix;
using lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The sample scans that come with stubs/server (see the README).
    /// </summary>
    public static class Scans
    {
        public const string Line = "LINE01", Operator = "OP001", Leader = "LD001";
        public const string TagA = "12345-ABC -X-01 (K1-2)       INNER PACKING TAG             NH-1       PC-0001        C001   LOT-2026-12                   CONTROL NO:     TAGND";
        public const string TagB = "67890-DEF -Y-02 (K3-4)       INNER PACKING TAG             R-81       PC-0002        C002   LOT-2026-12                PPPCONTROL NO: 7777TAGND";
        public const string TagC = "24680-GHI -Z-03 (K5-6)       INNER PACKING TAG             B-12       PC-0003        C003   LOT-2026-12                   CONTROL NO:     TAGND";
        public const string LabelA1 = "PC-0001     CONTENTS           MTOC-12345ABCK12                      12345ABC K12   IT001INNER PACKING LABEL           NH-1       C001                  00001000002000000000000010001SERIAL                          001END-OF-CONTENTS-LABEL-2026";
        public const string LabelA1Bag2 = "PC-0001     CONTENTS           MTOC-12345ABCK12                      12345ABC K12   IT001INNER PACKING LABEL           NH-1       C001                  00001000002000000000000010002SERIAL                          002END-OF-CONTENTS-LABEL-2026";
        public const string LabelA2 = "PC-0001     CONTENTS           MTOC-12345ABCK12                      12345ABC K12   IT001INNER PACKING LABEL           NH-1       C001                  00002000001000000000000010003SERIAL                          003END-OF-CONTENTS-LABEL-2026";
        public const string LabelA2BagDiffers = "PC-0001     CONTENTS           MTOC-12345ABCK12                      12345ABC K12   IT001INNER PACKING LABEL           NH-1       C001                  00002000001000000000000005004SERIAL                          004END-OF-CONTENTS-LABEL-2026";
    }

    /// <summary>
    /// One station for one test: a fresh stubs/server on free ports of this machine, serving its
    /// data.json as data edits it, an ini that points at it, and forms made as Program makes them,
    /// shown and pumped on this thread.
    /// </summary>
    public sealed class Station : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh temp directory per station holds the edited data.json, the ini and the
        /// downloaded documents.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "calretix-" + Guid.NewGuid().ToString("N"));
        public readonly InnerPackingForm Form;
        private readonly List<string> log = new List<string>();
        private readonly List<InnerPackingForm> forms = new List<InnerPackingForm>();
        private readonly SynchronizationContext previous = SynchronizationContext.Current;
        private readonly Process server;
        private readonly IniFile ini;

        public Station(bool printer = true, Func<string, string> data = null)
        {
            int http = FreePort(), lpc = FreePort();
            // Picks the most recently written LineServer.dll found anywhere under bin, whichever
            // build folder it sits in.
            string dll = Directory.GetFiles(Path.Combine(Root, "stubs", "server", "bin"), "LineServer.dll", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTimeUtc).Last();
            string json = Path.Combine(Dir, "data.json");
            Directory.CreateDirectory(Dir);
            // The data.json beside that dll is read, passed through the data edit or left as it
            // is, and written into Dir for this server alone.
            File.WriteAllText(json, (data ?? (text => text))(File.ReadAllText(Path.Combine(Path.GetDirectoryName(dll), "data.json"))));
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --http {http} --lpc {lpc} --data \"{json}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Output lines arrive on another thread, hence the lock, which Count shares. A null
            // Data marks the end of the stream and is not added.
            server.OutputDataReceived += (sender, e) => { lock (log) { if (e.Data != null) log.Add(e.Data); } };
            server.BeginOutputReadLine();
            // Installed before any form is created, so the forms' posted work queues on this
            // thread's message loop, which WaitFor runs through Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Form is still null here, so a timeout message names only the wait.
            WaitFor(() => Count("listening") > 0, "the server to listen");

            string path = Path.Combine(Dir, "CalreTix.ini");
            File.WriteAllText(path, $@"[CalreTix]
URL=ws://127.0.0.1:{http}/
WEB_HOST=http://127.0.0.1:{http}/docs/
CHKSUM_URL=http://127.0.0.1:{http}/chksum/
PATH={Dir}/
[MEIJI_CARD]
remote_dir=meiji_card/
local_dir=meiji_card/
[PACKING_METHOD]
remote_dir=packing_method/
local_dir=packing_method/
[LPC]
HOST=127.0.0.1
PORT={(printer ? lpc : FreePort())}
PRESET=01
");
            ini = new IniFile(path);
            Form = Open();
        }

        public InnerPackingForm Open()
        {
            InnerPackingForm form = new InnerPackingForm(ini.Read("URL"), Program.Keypad(), ini, "test");
            form.Show();
            forms.Add(form);
            return form;
        }

        public void Scan(string data, InnerPackingForm form = null) => (form ?? Form).doSerialCommand(data);

        public void Key(int n, InnerPackingForm form = null) => (form ?? Form).doKeypadCommand(Keys.NumPad0 + n);

        /// <summary>
        /// Searches child controls recursively and takes the first match; a missing name throws on
        /// the empty array.
        /// </summary>
        public string Text(string name, InnerPackingForm form = null) => (form ?? Form).Controls.Find(name, true)[0].Text;

        /// <summary>
        /// The text of the error or info dialog while it is shown, else "".
        /// </summary>
        public string Dialog(InnerPackingForm form = null)
        {
            // lblError is checked before lblDialogInfo, and the first visible one wins.
            Control[] shown = (form ?? Form).Controls.Find("lblError", true).Concat((form ?? Form).Controls.Find("lblDialogInfo", true)).Where(c => c.Visible).ToArray();
            return shown.Length > 0 ? shown[0].Text : "";
        }

        public AxAcroPDF Viewer(string name) => (AxAcroPDF)Form.Controls.Find(name, true)[0];

        public int Count(string text)
        {
            lock (log)
            {
                // Counts matching lines, not occurrences, so one line holding the text twice
                // counts once.
                return log.Count(line => line.Contains(text));
            }
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds, at most 20 seconds.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before any pumping, so a wait that already holds returns at
            // once. Otherwise, each pass runs queued messages and sleeps 10 ms.
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                {
                    throw new TimeoutException(Form == null ? what : $"{what}; title '{Text("lblTitle")}', dialog '{Dialog()}'");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void WaitForDialog(string text, InnerPackingForm form = null) => WaitFor(() => Dialog(form).Contains(text), "'" + text + "'");

        public void Login(InnerPackingForm form = null)
        {
            Scan(Scans.Line, form);
            Scan(Scans.Operator, form);
            Key(4, form);
            // Stops waiting on either the main menu or any dialog, so a failed login fails at the
            // assert rather than timing out.
            WaitFor(() => Text("lblTitle", form) == "MAIN MENU" || Dialog(form) != "", "the login");
            Assert.Equal("MAIN MENU", Text("lblTitle", form));
        }

        /// <summary>
        /// Scans a tag of a schedule in tag receive and waits until its checkpoint documents are
        /// loaded: the last request of LoadPdf is for the packing method.
        /// </summary>
        public void Receive(string tag)
        {
            // The count taken before scanning makes the wait relative, so receiving the same tag
            // again still waits for a new packing method request.
            int before = Count("packing_method/");
            Scan(tag);
            WaitFor(() => Count("packing_method/") > before, "the checkpoint documents");
        }

        public void Dispose()
        {
            // Forms are disposed first, then the server is killed and awaited, before the temp
            // directory it reads is deleted.
            foreach (InnerPackingForm form in forms)
            {
                form.Dispose();
            }
            server.Kill();
            server.WaitForExit();
            SynchronizationContext.SetSynchronizationContext(previous);
            Directory.Delete(Dir, true);
        }

        private static int FreePort()
        {
            // Port 0 makes the system pick a free port. The listener is stopped so the server can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the folder holding CalreTix.sln. If no folder has
            // it, dir becomes null at the filesystem root and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "CalreTix.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
