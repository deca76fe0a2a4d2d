using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Easy_Connect_Designer;
using Xunit;

namespace LightingDesigner.Tests
{
    /// <summary>
    /// The FTP server (pyftpdlib, user test/test) and the HTTP server that serves its www folder,
    /// each on a free port of 127.0.0.1, with the folders the program uploads to. Stopped at the end.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public readonly string Root;
        public readonly int FtpPort;
        public readonly int HttpPort;
        private readonly Process ftp;
        private readonly Process http;
        private readonly List<string> ftpLog = new List<string>();

        public StandIns()
        {
            Root = Path.Combine(Path.GetTempPath(), "ld_ftp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "www", "downloads", "ECdesigner", "tarifs"));
            FtpPort = FreePort();
            ftp = Start("-u -m pyftpdlib -i 127.0.0.1 -p " + FtpPort + " -d \"" + Root + "\" -u test -P test -w", ftpLog);
            HttpPort = FreePort();
            http = Start("-u -m http.server " + HttpPort + " --bind 127.0.0.1 --directory \"" + Path.Combine(Root, "www") + "\"", null);
            WaitForPort(FtpPort, ftp);
            WaitForPort(HttpPort, http);
        }

        public string FtpHost { get { return "127.0.0.1:" + FtpPort; } }

        /// <summary>HTTP address of the FTP folder /www/downloads/ECdesigner.</summary>
        public string UrlUpdate { get { return "http://127.0.0.1:" + HttpPort + "/downloads/ECdesigner/"; } }

        public string Published(string name)
        {
            return Path.Combine(Root, "www", "downloads", "ECdesigner", name);
        }

        /// <summary>The file names stored by the FTP server, in the order it stored them.</summary>
        public List<string> Stored()
        {
            lock (ftpLog)
            {
                return ftpLog.Where(l => l.Contains(" STOR ") && l.Contains("completed=1"))
                    .Select(l => Path.GetFileName(l.Substring(l.IndexOf(" STOR ") + 6).Split(' ')[0])).ToList();
            }
        }

        public void Clear()
        {
            foreach (string f in Directory.GetFiles(Path.Combine(Root, "www"), "*", SearchOption.AllDirectories))
                File.Delete(f);
            lock (ftpLog) ftpLog.Clear();
        }

        private static Process Start(string args, List<string> log)
        {
            ProcessStartInfo si = new ProcessStartInfo("/usr/bin/python3", args);
            si.UseShellExecute = false;
            si.RedirectStandardError = true;
            si.RedirectStandardOutput = true;
            Process p = Process.Start(si);
            DataReceivedEventHandler keep = (s, e) =>
            {
                if (e.Data != null && log != null)
                    lock (log) log.Add(e.Data);
            };
            p.ErrorDataReceived += keep;
            p.OutputDataReceived += keep;
            p.BeginErrorReadLine();
            p.BeginOutputReadLine();
            return p;
        }

        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void WaitForPort(int port, Process p)
        {
            for (int i = 0; i < 100; i++)
            {
                if (p.HasExited)
                    throw new Exception("/usr/bin/python3 " + p.StartInfo.Arguments + " exited (is python3-pyftpdlib installed?)");
                try
                {
                    using (TcpClient c = new TcpClient())
                    {
                        c.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("no server on port " + port);
        }

        /// <summary>
        /// The test host's appSettings stand for the program's App.config. Mono builds a new
        /// collection from its loaded configuration at every read, so the value goes there; on .NET
        /// the read-only collection is opened instead.
        /// </summary>
        internal static void SetUrlUpdate(string url)
        {
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            Type cm = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true);
            object system = cm.GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            PropertyInfo loaded = system.GetType().GetProperty("Configuration", any);
            if (loaded != null)
            {
                object section = loaded.GetValue(system, null).GetType().GetProperty("AppSettings").GetValue(loaded.GetValue(system, null), null);
                object settings = section.GetType().GetProperty("Settings").GetValue(section, null);
                settings.GetType().GetMethod("Remove", new[] { typeof(string) }).Invoke(settings, new object[] { "urlupdate" });
                settings.GetType().GetMethod("Add", new[] { typeof(string), typeof(string) }).Invoke(settings, new object[] { "urlupdate", url });
            }
            else
            {
                NameValueCollection settings = (NameValueCollection)cm.GetProperty("AppSettings").GetValue(null, null);
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", any).SetValue(settings, false, null);
                settings["urlupdate"] = url;
            }
        }

        public void Dispose()
        {
            SetUrlUpdate(null);
            foreach (Process p in new[] { ftp, http })
            {
                try
                {
                    if (!p.HasExited)
                    {
                        p.Kill();
                        p.WaitForExit(5000);
                    }
                }
                catch (Exception) { }
            }
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// A scripted user: each step waits for its window (the topmost visible form of a type, or a
    /// message box), then acts on it. Clicks are posted, so that a dialog they open runs its own
    /// loop, in which the script's timer goes on. Past the time limit every dialog is closed and
    /// the run fails.
    /// </summary>
    internal sealed class Ui
    {
        private readonly List<Func<bool>> steps = new List<Func<bool>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private int posted, started;
        private DateTime deadline;
        private string failure;
        public readonly List<string> Messages = new List<string>();

        public Ui()
        {
            timer.Interval = 50;
            timer.Tick += Tick;
        }

        static T Top<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        static Form MessageBoxForm()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public Ui On<T>(Action<T> act) where T : Form
        {
            steps.Add(() =>
            {
                T f = Top<T>();
                if (f == null || MessageBoxForm() != null) return false;
                act(f);
                return true;
            });
            return this;
        }

        /// <summary>
        /// Waits until the topmost form of the type fulfils the condition.
        /// </summary>
        public Ui Until<T>(Func<T, bool> condition) where T : Form
        {
            steps.Add(() =>
            {
                T f = Top<T>();
                return f != null && MessageBoxForm() == null && condition(f);
            });
            return this;
        }

        private void Post(Control c, Action a)
        {
            posted++;
            c.BeginInvoke((Action)(() => { started++; a(); }));
        }

        public Ui Click<T>(string button) where T : Form
        {
            return On<T>(f => { Button b = Field<Button>(f, button); Post(f, () => b.PerformClick()); });
        }

        public Ui Check<T>(string radio) where T : Form
        {
            return On<T>(f => Field<RadioButton>(f, radio).Checked = true);
        }

        public Ui Type(string box, string text)
        {
            return On<FormParam>(f => Field<TextBox>(f, box).Text = text);
        }

        /// <summary>
        /// Waits for a message box, records its text and presses the button of that caption.
        /// </summary>
        public Ui Answer(string button)
        {
            steps.Add(() =>
            {
                Form box = MessageBoxForm();
                if (box == null) return false;
                Messages.Add(Field<string>(box, "msgbox_text"));
                Button b = Field<Button[]>(box, "buttons").First(x => x != null && x.Text.Replace("&", "") == button);
                Post(box, () => b.PerformClick());
                return true;
            });
            return this;
        }

        /// <summary>
        /// Waits for a file dialog, types the path in its name box and presses Open or Save; with
        /// no path it presses Cancel.
        /// </summary>
        public Ui File(string path)
        {
            steps.Add(() =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                ComboBox name = f == null ? null : All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button b = name == null ? null : All(f).OfType<Button>().FirstOrDefault(x => path == null ? x.Text.Replace("&", "") == "Cancel" : x.Text.Replace("&", "") == "Open" || x.Text.Replace("&", "") == "Save");
                if (b == null) return false;
                if (path != null) name.Text = path;
                Post(f, () => b.PerformClick());
                return true;
            });
            return this;
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in All(k)) yield return kk;
            }
        }

        /// <summary>
        /// Runs the action that opens the first dialog; it returns once the script has closed it.
        /// </summary>
        public void Run(Action start, int seconds = 90)
        {
            deadline = DateTime.Now.AddSeconds(seconds);
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.True(failure == null, failure);
            Assert.True(steps.Count == 0, steps.Count + " steps not done; messages: " + string.Join(" | ", Messages));
        }

        private void Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > deadline)
            {
                failure = "timed out with " + steps.Count + " steps left; messages: " + string.Join(" | ", Messages)
                    + "; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + " '" + f.Text + "'"));
                Form box = MessageBoxForm();
                if (box != null) Messages.Add(Field<string>(box, "msgbox_text"));
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (f.Modal || f.GetType().Name == "MessageBoxForm") f.Close();
                }
                return;
            }
            // A posted click has not run yet: what follows may depend on it.
            if (posted != started || steps.Count == 0) return;
            Func<bool> step = steps[0];
            try
            {
                if (step()) steps.RemoveAt(0);
            }
            catch (Exception ex)
            {
                failure = ex.ToString();
                deadline = DateTime.MinValue;
            }
        }
    }
}
