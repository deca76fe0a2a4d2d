using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Easy_Connect_Designer
{
	/// <summary>
	/// Start of the program and the state shared by every window: configuration, labels, user and
	/// the update to run once the main window is closed.
	/// </summary>
	static class Program
	{
		public static cConfig config;
		public static cLangage lang;
		public static cUser user;
		public static string updatefile = "";

		// A tariff code is a name of tarifs_nbcar characters followed by a two-letter key.
		public static int tarifs_nbcar = 6;
		public static bool tarifs_disablekey = false;

		// Where the user's tariffs are read, as FormDesigner.button1_Click reloads them; the
		// settings window moves a downloaded package's tarifs.csv here.
		public static string TarifsFile
		{
			get { return cServices.AppFolder + "Easyconnect//tarifs.csv"; }
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			InitAppFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LightingDesigner"));
			LoadConfig();
			if (!LoadLanguage(ReadLanguageChoice()))
			{
				while (!ChooseLanguage()) { }
			}
			LoadUser();

			Application.Run(new FormDesigner(args.Length > 0 ? args[0] : ""));

			if (updatefile != "")
			{
				// The setup downloaded by the settings window; a refused start (elevation
				// declined, no handler for the file) is told rather than thrown.
				try
				{
					Process.Start(updatefile);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message + Environment.NewLine + updatefile);
				}
			}
		}

		/// <summary>
		/// The per-user folder is filled on first start from the install files shipped beside the
		/// program.
		/// </summary>
		public static void InitAppFolder(string appfolder)
		{
			if (Directory.Exists(appfolder))
				cServices.AppFolder = appfolder + "\\";
			else
				cServices.InitAppFolder(appfolder, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'));
		}

		public static void LoadConfig()
		{
			if (File.Exists(cServices.AppFolder + "config.xml"))
			{
				cServices.LoadConfig();
			}
			else
			{
				config = new cConfig();
				cServices.SaveConfig();
			}
		}

		private static string ReadLanguageChoice()
		{
			string file = cServices.AppFolder + "langue.txt";
			return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
		}

		/// <summary>
		/// Loads the labels of a language and remembers the choice for the next start; a language
		/// with no label file is refused and the current labels stay.
		/// </summary>
		public static bool LoadLanguage(string code)
		{
			if (code == "" || !File.Exists(cServices.AppFolder + "env\\" + code + ".lg"))
				return false;
			lang = cBase.LoadLanguage(code);
			File.WriteAllText(cServices.AppFolder + "langue.txt", code);
			return true;
		}

		/// <summary>
		/// Asks for the language in FormLanguage, then loads it.
		/// </summary>
		public static bool ChooseLanguage()
		{
			using (FormLanguage f = new FormLanguage())
			{
				f.ShowDialog();
				string code = f.GetLang();
				if (LoadLanguage(code))
					return true;
				MessageBox.Show("No label file for the language " + code + " (" + cServices.AppFolder + "env\\" + code + ".lg).");
				return false;
			}
		}

		/// <summary>
		/// The user and his tariffs are loaded only when the user file exists.
		/// </summary>
		public static void LoadUser()
		{
			user = null;
			if (File.Exists(cServices.AppFolder + "user.xml"))
			{
				user = new cUser();
				using (XmlReader r = XmlReader.Create(cServices.AppFolder + "user.xml"))
				{
					user.LoadFromXML(r);
				}
				try
				{
					user.LoadTarifs(TarifsFile);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Normalises the decimal separator of a stored number, '.' or ',', to the current
		/// culture's, so that Double.TryParse reads it.
		/// </summary>
		public static string string2Dec(string s)
		{
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			return s.Trim().Replace(".", sep).Replace(",", sep);
		}

		/// <summary>
		/// Reads a number from a tariff file; throws on a bad value.
		/// </summary>
		public static float string2float(string s)
		{
			return Single.Parse(string2Dec(s), NumberStyles.Float, CultureInfo.CurrentCulture);
		}
	}
}
