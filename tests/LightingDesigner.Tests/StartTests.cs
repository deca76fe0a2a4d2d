/*
 * Starts the program on a new temporary app folder and checks what that start leaves behind. Each
 * test calls FreshAppFolder, which runs InitAppFolder, LoadConfig, LoadLanguage and LoadUser in
 * that order. The tests then inspect the designer form's private listItems field through
 * reflection. The first test checks the config, the labels, the language choice and a second start
 * on the same folder. The second deletes one article's image and checks that the article is left
 * out of every list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Easy_Connect_Designer;
using Xunit;

// The program's state (app folder, labels, user) is static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LightingDesigner.Tests
{
    /// <summary>
    /// Runs the program's start on a fresh app folder, the way Program.Main does before it opens
    /// the main window.
    /// </summary>
    public class StartTests
    {
        internal static string FreshAppFolder()
        {
            // The Guid in "N" format is 32 hex digits with no hyphens, so each call gets its own
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "ld_" + Guid.NewGuid().ToString("N"));
            Program.InitAppFolder(folder);
            Program.LoadConfig();
            Program.LoadLanguage("EN");
            Program.LoadUser();
            return folder;
        }

        internal static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field name fails here with
            // a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void FreshStartFillsTheAppFolderAndLoadsConfigLabelsAndCatalogue()
        {
            string folder = FreshAppFolder();
            Assert.True(File.Exists(Path.Combine(folder, "config.xml")));
            Assert.NotNull(Program.config.Devise);
            Assert.Equal("EN", Program.lang.CodeLangue);
            Assert.NotEqual("", Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE1"));
            Assert.Null(Program.user);

            // the language choice is remembered, a language without labels is refused
            Assert.False(Program.LoadLanguage("XX"));
            Assert.Equal("EN", Program.lang.CodeLangue);
            // langue.txt still holds "EN" after the refused "XX".
            Assert.Equal("EN", File.ReadAllText(Path.Combine(folder, "langue.txt")));

            // a second start keeps the folder and its config
            Program.InitAppFolder(folder);
            Program.LoadConfig();

            using (FormDesigner f = new FormDesigner(""))
            {
                f.Show();
                List<string>[] lists = Field<List<string>[]>(f, "listItems");
                // The first five lists must each hold entries, and list 5 must have at least one
                // "STD_" entry.
                for (int i = 0; i < 5; i++)
                    Assert.NotEmpty(lists[i]);
                Assert.Contains(lists[5], s => s.StartsWith("STD_"));
                f.Hide();
            }
        }

        [Fact]
        public void ArticleWithoutImageIsNotListed()
        {
            string folder = FreshAppFolder();
            cArticlesList all = new cArticlesList();
            all.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
            cArticle first = null;
            foreach (cArticle a in all.Items.Values) { first = a; break; }
            File.Delete(Path.Combine(folder, "images", first.Image));

            using (FormDesigner f = new FormDesigner(""))
            {
                f.Show();
                List<string>[] lists = Field<List<string>[]>(f, "listItems");
                foreach (List<string> l in lists)
                    Assert.DoesNotContain(l, s => s.StartsWith(first.Ref));
                f.Hide();
            }
        }
    }
}
