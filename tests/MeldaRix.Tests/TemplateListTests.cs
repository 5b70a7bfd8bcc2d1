/*
 * Covers start-up and the template list: a first start in an empty data folder, a missing data
 * folder, search filtering, preview, rename and delete. InDataFolder sets the registry value
 * Lokatie to another folder for the length of an action. It restores AppFixture.Data in finally,
 * so a failed assertion does not leave later tests in the "App" collection on the wrong folder.
 * The in-use cases hold a template open with a FileStream. Tests that create their own templates
 * (Oud, Weg) remove them again.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MeldaRix.Tests
{
    [Collection("App")]
    public class TemplateListTests
    {
        /// <summary>Points the registry at another data folder while the action runs.</summary>
        static void InDataFolder(string folder, System.Action action)
        {
            // Only the Lokatie value under this current-user key is changed and restored.
            const string StartUp = @"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp";
            Microsoft.Win32.Registry.SetValue(StartUp, "Lokatie", folder);
            try { action(); }
            finally { Microsoft.Win32.Registry.SetValue(StartUp, "Lokatie", AppFixture.Data); }
        }

        [Fact]
        public void FirstStartReadsArgumentsInAnyCaseMakesTheFoldersAndListsTheDefaultTemplatesOfItsKind()
        {
            // An empty subfolder of the fixture data, so start-up finds no templates and folders
            // there.
            string first = AppFixture.Data + "eerste/";
            Directory.CreateDirectory(first);
            InDataFolder(first, () =>
            {
                // The argument names are lower and mixed case, while the lookup below uses PATID,
                // so the keys must be matched regardless of case.
                using (FormMain form = UI.Start("patid=42", "WordOrEmail=Email"))
                {
                    Assert.Equal("42", FormMain.dparameters["PATID"]);
                    // Started in Email mode, the Word folder still gets two default templates, and
                    // the list shows the same two names.
                    Assert.Equal(2, Directory.GetFiles(first + "Templates/Word").Length);
                    Assert.Equal(new[] { ".Pat. Standaard", ".Rel. Standaard" }, UI.Items(form));
                    Assert.Contains("Geachte collega", File.ReadAllText(first + "Templates/Email/.Rel. Standaard.rtf"));
                }
            });
        }

        [Fact]
        public void AMissingDataFolderGivesItsMessage()
        {
            string missing = AppFixture.Data + "ontbreekt/";
            InDataFolder(missing, () =>
            {
                // The answer is queued before the form exists, because the message appears during
                // construction or Show, not after a button click.
                var seen = UI.Answer(UI.Click("OK"));
                using (FormMain form = new FormMain())
                    form.Show();
                // The message has an empty title part, so the expected text starts with "|".
                Assert.Equal("|Databaselocatie '" + missing + "' is niet te benaderen.", seen[0]);
            });
        }

        [Fact]
        public void SearchListsOnlyMatchingTemplatesAfterAPauseAndAnEmptyBoxShowsZoekenAndAll()
        {
            using (FormMain form = UI.Start())
            {
                TextBox search = UI.Get<TextBox>(form, "tbSearch");
                UI.Type(search, "PAT");
                // Right after typing, the other template is still listed, which shows that
                // filtering waits for a pause.
                Assert.Contains(".Rel. Standaard", UI.Items(form));
                Assert.True(UI.Wait(() => !UI.Items(form).Contains(".Rel. Standaard")));
                Assert.Contains(".Pat. Standaard", UI.Items(form));

                // Three backspaces erase "PAT"; the emptied box then shows the grey Zoeken prompt
                // and the full list again.
                UI.Type(search, "\b\b\b");
                Assert.True(UI.Wait(() => UI.Items(form).Contains(".Rel. Standaard")));
                Assert.Equal("Zoeken", search.Text);
                Assert.Equal(System.Drawing.SystemColors.GrayText, search.ForeColor);
            }
        }

        [Fact]
        public void PreviewShowsTheTemplateOrThatItIsInUse()
        {
            using (FormMain form = UI.Start())
            {
                RichTextBox preview = UI.Get<RichTextBox>(form, "richTextBox1");
                UI.Select(form, ".Pat. Standaard");
                Assert.True(UI.Wait(() => preview.Text.Contains("Geachte <pat.heer/mevrouw> <pat.naam>")));

                // Holding the file open while it is selected makes the preview report it as in use
                // instead of showing its text.
                using (new FileStream(UI.Template(".Rel. Standaard"), FileMode.Open))
                {
                    UI.Select(form, ".Rel. Standaard");
                    Assert.True(UI.Wait(() => preview.Text.Contains("Template is in gebruik, voorbeeld is niet mogelijk.")));
                }
            }
        }

        [Fact]
        public void RenameKeepsTheExtensionAndRefusesAnExistingNameOrATemplateInUse()
        {
            // The file is written before Start, so it appears in the list when the form opens.
            File.WriteAllText(UI.Template("Oud"), @"{\rtf1 Oud}");
            using (FormMain form = UI.Start())
            {
                UI.Select(form, "Oud");
                // The first answer offers an existing name, and the second acknowledges the
                // refusal shown in seen[1].
                var seen = UI.Answer(UI.Click("OK", ".Pat. Standaard"), UI.Click("OK"));
                UI.Get<Button>(form, "btnEdit").PerformClick();
                Assert.Equal("Mislukt |Template bestaat al!", seen[1]);
                // After the refused rename, the old file must still be present.
                Assert.True(File.Exists(UI.Template("Oud")));

                using (new FileStream(UI.Template("Oud"), FileMode.Open))
                {
                    seen = UI.Answer(UI.Click("OK"));
                    UI.Get<Button>(form, "btnEdit").PerformClick();
                    // With the file held open, the rename is refused before any name is asked, so
                    // the single answer sees the error.
                    Assert.Equal("Mislukt |Template is in gebruik!", seen[0]);
                }

                UI.Answer(UI.Click("OK", "Nieuw"));
                UI.Get<Button>(form, "btnEdit").PerformClick();
                Assert.False(File.Exists(UI.Template("Oud")));
                // The content moves unchanged and the .rtf extension is kept, since Template
                // builds the same file path for the new name.
                Assert.Equal(@"{\rtf1 Oud}", File.ReadAllText(UI.Template("Nieuw")));
                Assert.Contains("Nieuw", UI.Items(form));
                // Removed so later tests see only the default templates.
                File.Delete(UI.Template("Nieuw"));
            }
        }

        [Fact]
        public void DeleteRemovesTheTemplateOnlyWhenAnsweredYes()
        {
            File.WriteAllText(UI.Template("Weg"), @"{\rtf1 Weg}");
            using (FormMain form = UI.Start())
            {
                UI.Select(form, "Weg");
                // Answering No must leave the file, while the question still names the template.
                var seen = UI.Answer(UI.Click("No"));
                UI.Get<Button>(form, "btnDel").PerformClick();
                Assert.Equal("Waarschuwing|Template Weg verwijderen?", seen[0]);
                Assert.True(File.Exists(UI.Template("Weg")));

                // Answering Yes removes both the file and its list entry.
                UI.Answer(UI.Click("Yes"));
                UI.Get<Button>(form, "btnDel").PerformClick();
                Assert.False(File.Exists(UI.Template("Weg")));
                Assert.DoesNotContain("Weg", UI.Items(form));
            }
        }
    }
}
