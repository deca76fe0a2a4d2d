using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Local and published versions of the software and of the article base.
    /// The published files sit under the address of the "urlupdate" appSettings key:
    /// &lt;base&gt;ecd.ver, &lt;base&gt;DBUpdateFile.zip, &lt;base&gt;SetupEasyConnect.msi and
    /// &lt;base&gt;tarifs/&lt;code&gt;.dat, the HTTP side of the FTP folder /www/downloads/ECdesigner.
    /// </summary>
    internal static class cUpdate
    {
        // Versions of this installation.
        public static string LocalBD_Version = "";
        public static string LocalECD_Version = "";

        // Versions read from the published ecd.ver; they stay empty until a read succeeds.
        public static string BD_Version = "";
        public static string ECD_Version = "";

        // Names of the published article base and setup file, as FormConfigBase uploads them.
        public const string BaseFileName = "DBUpdateFile.zip";
        public const string SetupFileName = "SetupEasyConnect.msi";

        /// <summary>
        /// Adds one to the local base version, read from articles.xml first if it is not known
        /// yet. A version that is not a whole number restarts at 1.
        /// </summary>
        public static void IncrementLocalBDVersion()
        {
            if (LocalBD_Version == null || LocalBD_Version == "")
            {
                CheckLocalVersion();
            }

            int v;
            if (!Int32.TryParse(LocalBD_Version, out v)) v = 0;
            LocalBD_Version = (v + 1).ToString();
        }

        /// <summary>
        /// The base version comes from articles.xml ("1" when it holds none), the software
        /// version from this assembly.
        /// </summary>
        public static void CheckLocalVersion()
        {
            LocalBD_Version = cBase.GetBDVersion(cServices.AppFolder + "articles.xml");
            LocalECD_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Reads the published ecd.ver and tells whether it could be read. When the address is not
        /// set or the download fails, the web versions keep their previous values.
        /// </summary>
        public static bool checkWebVersion()
        {
            string url = GetUrlUpdate();
            if (url == "") return false;

            try
            {
                string content;
                using (WebClient wc = new WebClient())
                {
                    content = wc.DownloadString(url + "ecd.ver");
                }

                string softVer = null;
                string bdVer = null;
                ReadFicVersion(content, ref softVer, ref bdVer);
                if (softVer != null) ECD_Version = softVer;
                if (bdVer != null) BD_Version = bdVer;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the published version is above the local one, comparing the dot-separated
        /// numbers one by one ("1.0.10.0" is above "1.0.9.0", "3" above "2"); a missing part counts
        /// as 0 and an empty published version is never newer.
        /// </summary>
        public static bool IsNewer(string webVer, string localVer)
        {
            if (webVer == null || webVer.Trim() == "") return false;
            string[] w = webVer.Trim().Split('.');
            string[] l = (localVer ?? "").Trim().Split('.');
            for (int i = 0; i < Math.Max(w.Length, l.Length); i++)
            {
                long a, b;
                if (i >= w.Length || !Int64.TryParse(w[i], out a)) a = 0;
                if (i >= l.Length || !Int64.TryParse(l[i], out b)) b = 0;
                if (a != b) return a > b;
            }
            return false;
        }

        /// <summary>
        /// Writes the version file as two lines, "ECD=&lt;software version&gt;" then
        /// "BD=&lt;article base version&gt;".
        /// </summary>
        public static void CreateFicVersion(string path, string softVer, string bdVer)
        {
            StreamWriter sw = new StreamWriter(path, false);
            sw.WriteLine("ECD=" + softVer);
            sw.WriteLine("BD=" + bdVer);
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Downloads the tariff package &lt;base&gt;tarifs/&lt;code&gt;.dat into the temp folder
        /// and returns the local path, or "" when nothing could be downloaded.
        /// </summary>
        public static string DownloadTarifs(string code)
        {
            if (code == null || code == "") return "";
            return DownloadFile("tarifs/" + Uri.EscapeDataString(code) + ".dat", code + ".dat");
        }

        /// <summary>
        /// Downloads &lt;base&gt;&lt;name&gt; (BaseFileName, SetupFileName) into the temp folder
        /// and returns the local path, or "" when nothing could be downloaded.
        /// </summary>
        public static string DownloadFile(string name)
        {
            return DownloadFile(name, name);
        }

        private static string DownloadFile(string urlName, string fileName)
        {
            string url = GetUrlUpdate();
            if (url == "") return "";

            string file = Path.Combine(Path.GetTempPath(), fileName);
            try
            {
                if (File.Exists(file)) File.Delete(file);
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url + urlName, file);
                }
                return file;
            }
            catch (Exception)
            {
                // A partial file is not left behind.
                try
                {
                    if (File.Exists(file)) File.Delete(file);
                }
                catch (Exception) { }
                return "";
            }
        }

        /// <summary>
        /// Reads the lines written by CreateFicVersion; a key that is absent leaves its value
        /// untouched.
        /// </summary>
        private static void ReadFicVersion(string content, ref string softVer, ref string bdVer)
        {
            string[] lines = content.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                int pos = line.IndexOf('=');
                if (pos <= 0) continue;

                string key = line.Substring(0, pos).Trim().ToUpperInvariant();
                string value = line.Substring(pos + 1).Trim();
                if (key == "ECD") softVer = value;
                if (key == "BD") bdVer = value;
            }
        }

        /// <summary>
        /// Base address of the published files, always ending with '/', or "" when the key is
        /// missing or the configuration cannot be read.
        /// </summary>
        private static string GetUrlUpdate()
        {
            string url;
            try
            {
                url = ConfigurationManager.AppSettings["urlupdate"];
            }
            catch (Exception)
            {
                return "";
            }
            if (url == null) return "";

            url = url.Trim();
            if (url != "" && !url.EndsWith("/")) url = url + "/";
            return url;
        }
    }
}
