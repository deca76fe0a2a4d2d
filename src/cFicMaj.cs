/*
 * Packs and unpacks update archives with DotNetZip. CreateFile bundles the graphic components
 * folder, the article images and the article list. CreateTarifFile bundles a tariff file, a
 * configuration file and two banner images. UpdateFromZIP extracts an archive over the application
 * folder, skipping entries that would land outside it, while a progress form shows how far it has
 * got.
 */
using System;
using Ionic.Zip;

namespace Easy_Connect_Designer
{
    public static class cFicMaj
    {
        public static void CreateFile(ref cArticlesList _artlist, string ZipFileToCreate, string rootDirectoryToZip)
        {
            // Paths below are built by string concatenation, so the root must end with a
            // backslash.
            if (!rootDirectoryToZip.EndsWith("\\"))
            {
                rootDirectoryToZip += "\\";
            }

            using (ZipFile ZipFile = new ZipFile())
            {
                ZipFile.StatusMessageTextWriter = Console.Out;

                // Ajout du fichier de composant graphique dans le zip
                ZipFile.AddDirectory(rootDirectoryToZip + "components", "components");
                // Ajout du fichier d'icones des articles au zip
                foreach (cArticle _a in _artlist.Items.Values)
                {
                    // Each article can contribute up to four images: its ref, and its ref prefixed
                    // with D, O or S. Each is taken only if it exists, so missing files are
                    // skipped silently.
                    var imgFileName = rootDirectoryToZip + "images\\" + _a.Ref + ".png";
                    if (System.IO.File.Exists(imgFileName))
                    {
                        ZipFile.AddFile(imgFileName, "images");
                    }

                    imgFileName = rootDirectoryToZip + "images\\D" + _a.Ref + ".png";
                    if (System.IO.File.Exists(imgFileName))
                    {
                        ZipFile.AddFile(imgFileName, "images");
                    }

                    imgFileName = rootDirectoryToZip + "images\\O" + _a.Ref + ".png";
                    if (System.IO.File.Exists(imgFileName))
                    {
                        ZipFile.AddFile(imgFileName, "images");
                    }

                    imgFileName = rootDirectoryToZip + "images\\S" + _a.Ref + ".png";
                    if (System.IO.File.Exists(imgFileName))
                    {
                        ZipFile.AddFile(imgFileName, "images");
                    }
                }

                // Ajout du fichier de tarif au zip
                ZipFile.AddFile(rootDirectoryToZip + "articles.xml", "");

                ZipFile.Save(ZipFileToCreate);
            }
        }

        public static void CreateTarifFile(string tariffile, string conffile, string bandeauG, string bandeauD, string ZipFileToCreate)
        {
            using (ZipFile ZipFile = new ZipFile())
            {
                ZipFile.StatusMessageTextWriter = Console.Out;

                // Ajout du fichier de tarif au zip
                ZipFile.AddFile(tariffile, "");

                // Ajout du fichier de conf au zip
                ZipFile.AddFile(conffile, "");

                // Ajout du fichier de bandeau gauche au zip
                ZipFile.AddDirectoryByName("env");
                // The two banner files go under env, and the tariff and configuration files sit at
                // the root.
                ZipFile.AddFile(bandeauG, "env");

                // Ajout du fichier de bandeau droit au zip
                ZipFile.AddFile(bandeauD, "env");

                // Sauvegarde du fichier zip
                ZipFile.Save(ZipFileToCreate);
            }
        }

        /// <summary>
        /// Existing files are overwritten without asking.
        /// </summary>
        public static void UpdateFromZIP(string ZipFilename, string rootDirectoryToZip)
        {
            int i = 0;
            using (ZipFile ZipFile = ZipFile.Read(ZipFilename))
            {
                using (Easy_Connect_Designer.FromProgress ProgressForm = new Easy_Connect_Designer.FromProgress())
                {
                    ProgressForm.Show();
                    foreach (ZipEntry item in ZipFile)
                    {
                        // An entry such as "..\x.dll" resolves outside the root and is skipped,
                        // but it still counts toward progress.
                        if (IsInsideFolder(rootDirectoryToZip, item.FileName))
                        {
                            item.Extract(rootDirectoryToZip,ExtractExistingFileAction.OverwriteSilently);
                        }
                        // The value is computed before i increases, so four entries show 0, 25, 50
                        // and 75, and the form closes without showing 100.
                        ProgressForm.Value = (int)((double)i / (double)ZipFile.Count * 100.0);
                        i = i + 1;
                    }
                    ProgressForm.Close();
                }
            }
        }

        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            // An empty or null base folder stands for the current directory.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling such as "C:\app2\x" from passing as inside
            // "C:\app".
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                basePath += System.IO.Path.DirectorySeparatorChar;
            }
            string targetPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, entryName));
            // The comparison ignores case and works on fully resolved paths, so "." and ".."
            // segments have already been removed.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
