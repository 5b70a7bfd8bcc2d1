/*
 * Drives the main form's new, edit and duplicate buttons with scripted dialog answers. The tests
 * check the template files written, the list contents and the text printed when Word is launched.
 * They also check that the main form is hidden while the placeholder window is open and visible
 * again afterwards. ClosePlaceholders builds the dialog step that three tests share: it records
 * the main form's visibility at the moment that window appears, then closes it so the button
 * handler can go on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRix.Tests
{
    [Collection("App")]
    public class TemplateEditTests
    {
        /// <summary>A step that notes whether the main form is hidden and closes the placeholder window.</summary>
        static System.Action<Form> ClosePlaceholders(FormMain form, List<bool> mainVisible)
        {
            // The type check comes first, so if some other window appears at this point the test
            // fails instead of closing that window silently.
            return dialog =>
            {
                Assert.IsType<frmSjabloonVar>(dialog);
                // The visibility is recorded before closing, so each entry shows the main form's
                // state while the placeholder window was up.
                mainVisible.Add(form.Visible);
                dialog.Close();
            };
        }

        [Fact]
        public void NewMakesAnEmptyRtfTemplateListsItAndOpensItWithThePlaceholders()
        {
            using (FormMain form = UI.Start())
            {
                List<bool> mainVisible = new List<bool>();
                // Steps run in order: the first answers the name prompt with OK and the new name,
                // and the second handles the placeholder window that follows.
                UI.Answer(UI.Click("OK", "Nieuwe brief"), ClosePlaceholders(form, mainVisible));
                // UI.Output returns the text written during the click, and the Word line is looked
                // for in it below.
                string shown = UI.Output(() => UI.Get<Button>(form, "btnNew").PerformClick());
                // An empty template must still begin with the RTF header, so Word can open the
                // file.
                Assert.StartsWith(@"{\rtf1", File.ReadAllText(UI.Template("Nieuwe brief")));
                Assert.Contains("Nieuwe brief", UI.Items(form));
                // The expected path uses backslashes after the data folder, so it must match that
                // exact form.
                Assert.Contains("Word shows " + AppFixture.Data + "Templates\\Word\\Nieuwe brief.rtf", shown);
                // Exactly one false entry: the placeholder window opened once, and the main form
                // was hidden at that time.
                Assert.Equal(new[] { false }, mainVisible);
                Assert.True(form.Visible);
                // The file is deleted so later counts of Templates/Word, as in the next test, stay
                // stable.
                File.Delete(UI.Template("Nieuwe brief"));
            }
        }

        [Fact]
        public void NewDoesNothingForAnEmptyNameOrCancelAndRefusesAnExistingName()
        {
            using (FormMain form = UI.Start())
            {
                string before = File.ReadAllText(UI.Template(".Pat. Standaard"));
                // The first answer offers an existing name, and the second acknowledges the
                // refusal, so seen[1] holds that message as title and text joined by "|".
                var seen = UI.Answer(UI.Click("OK", ".Pat. Standaard"), UI.Click("OK"));
                UI.Get<Button>(form, "btnNew").PerformClick();
                Assert.Equal("Mislukt |Template bestaat al!", seen[1]);
                // Identical contents show the existing template was not overwritten.
                Assert.Equal(before, File.ReadAllText(UI.Template(".Pat. Standaard")));

                // The count is taken before both attempts, so an unchanged count at the end shows
                // that neither an empty name nor cancel wrote a file.
                int count = Directory.GetFiles(AppFixture.Data + "Templates/Word").Length;
                seen = UI.Answer(UI.Click("OK", ""));
                UI.Get<Button>(form, "btnNew").PerformClick();
                var cancelled = UI.Answer(UI.Click("Cancel", "Afgebroken"));
                UI.Get<Button>(form, "btnNew").PerformClick();
                // One entry each: only the name prompt appeared, with no error or placeholder
                // window after it.
                Assert.Single(seen);
                Assert.Single(cancelled);
                Assert.Equal(count, Directory.GetFiles(AppFixture.Data + "Templates/Word").Length);
            }
        }

        [Fact]
        public void EditOpensTheTemplateInWordHidesTheMainFormAndRefreshesThePreview()
        {
            using (FormMain form = UI.Start())
            {
                List<bool> mainVisible = new List<bool>();
                UI.Select(form, ".Rel. Standaard");
                // Editing asks for no name, so the placeholder step is the only answer needed.
                UI.Answer(ClosePlaceholders(form, mainVisible));
                string shown = UI.Output(() => UI.Get<Button>(form, "btnWijzig").PerformClick());
                Assert.Contains("Word shows " + AppFixture.Data + "Templates\\Word\\.Rel. Standaard.rtf", shown);
                Assert.Equal(new[] { false }, mainVisible);
                Assert.True(form.Visible);
                // The check is wrapped in UI.Wait, so the preview may fill in after the click
                // returns.
                Assert.True(UI.Wait(() => UI.Get<RichTextBox>(form, "richTextBox1").Text.Contains("Geachte collega")));
            }
        }

        [Fact]
        public void DuplicateCopiesTheTemplateAndOpensTheCopy()
        {
            using (FormMain form = UI.Start())
            {
                List<bool> mainVisible = new List<bool>();
                UI.Select(form, ".Rel. Standaard");
                UI.Answer(UI.Click("OK", "Verwijsbrief"), ClosePlaceholders(form, mainVisible));
                string shown = UI.Output(() => UI.Get<Button>(form, "btnCopy").PerformClick());
                // The copy must match the source byte for byte as text.
                Assert.Equal(File.ReadAllText(UI.Template(".Rel. Standaard")), File.ReadAllText(UI.Template("Verwijsbrief")));
                Assert.Contains("Verwijsbrief", UI.Items(form));
                Assert.Contains("Word shows " + AppFixture.Data + "Templates\\Word\\Verwijsbrief.rtf", shown);
                // The placeholder window opened once for the copy; its visibility value is not
                // checked here.
                Assert.Single(mainVisible);
                File.Delete(UI.Template("Verwijsbrief"));
            }
        }

        [Fact]
        public void PlaceholderWindowListsEveryTokenAndADoubleClickCopiesOne()
        {
            using (FormMain form = UI.Start())
            {
                // These are filled inside the dialog step, because the window is closed before the
                // click returns.
                List<string> tokens = null;
                string copied = null;
                UI.Select(form, ".Pat. Standaard");
                UI.Answer(dialog =>
                {
                    ListBox list = UI.Get<ListBox>(dialog, "lbVariabelen");
                    tokens = list.Items.Cast<string>().ToList();
                    list.SelectedItem = "<pat.gebdat>";
                    // OnDoubleClick is protected, so it is raised through UI.Call rather than
                    // called directly.
                    UI.Call(list, "OnDoubleClick", System.EventArgs.Empty);
                    // The clipboard is read inside the step, right after the double-click and
                    // before the window closes.
                    copied = Clipboard.GetText();
                    dialog.Close();
                });
                UI.Get<Button>(form, "btnWijzig").PerformClick();
                // The list must show every ReplaceName of sdVariabelen in the same order.
                Assert.Equal(FormMain.sdVariabelen.Values.Select(v => v.ReplaceName), tokens);
                Assert.Contains("<pat.naam>", tokens);
                Assert.Equal("<pat.gebdat>", copied);
            }
        }
    }
}
