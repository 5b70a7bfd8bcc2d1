/*
 * Checks what the main form fills in and writes for a patient, dentist and staff member taken from
 * the fixture's database. Each test starts the form through UI.Start with key=value arguments,
 * then either reads FormMain.sdVariabelen or double-clicks a template. It then inspects the files
 * written under Special and what the Word and Outlook types print to standard output. sdVariabelen
 * is static, so every check reads the values of the form started last.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRix.Tests
{
    [Collection("App")]
    public class DocumentTests
    {
        /// <summary>
        /// Reads the shared static dictionary, so it reflects whichever form was started most
        /// recently.
        /// </summary>
        static string Value(string key)
        {
            return FormMain.sdVariabelen[key].ReplaceWith;
        }

        static void DoubleClick(FormMain form, string template)
        {
            UI.Select(form, template);
            // OnMouseDoubleClick is protected, so it is raised by reflection, with a left-button,
            // two-click event at (10, 10).
            UI.Call(UI.Get<ListBox>(form, "lbTemplates"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
        }

        [Fact]
        public void StartWithPatientDentistAndStaffFillsThePlaceholders()
        {
            // Patient 42 is stored with birth date 1985-03-07 and sex "v", so the expected values
            // are "07-03-1985" (dd-MM-yyyy) and "mevrouw"; BEHID=13 is expected to read staff row
            // 3.
            using (FormMain form = UI.Start("PATID=42", "TAID=7", "BEHID=13"))
            {
                Assert.Equal("van Dam", Value("pat.naam"));
                Assert.Equal("07-03-1985", Value("pat.geb.datum"));
                Assert.Equal("mevrouw", Value("pat.heer/mevrouw"));
                Assert.Equal("eva@example.org", Value("pat.e-mail"));
                Assert.Equal("Praktijk Zuid", Value("ta.praktijknaam"));
                Assert.Equal("K. Smit", Value("ta.persoonlijke naam"));
                Assert.Equal("03030303", Value("ta.persoonlijke AGB"));
                Assert.Equal(DateTime.Now.ToString("dd-MM-yyyy"), Value("div.Datum"));
            }
            // This row holds only its id, so the null birth date must read as an empty string.
            AppFixture.Sql("INSERT INTO Patient (Unieknr) VALUES (?)", 43);
            using (FormMain form = UI.Start("PATID=43"))
                Assert.Equal("", Value("pat.geb.datum"));
        }

        [Fact]
        public void AStaffMemberWithABlankAgbKeepsTheDentistsAgbAndBehidUpToTenReadsNoStaff()
        {
            // Staff row 4 has a single space as its AGB, so the expected AGB is the dentist's own
            // 01010101 rather than the blank.
            using (FormMain form = UI.Start("PATID=42", "TAID=7", "BEHID=14"))
            {
                Assert.Equal("L. Mol", Value("ta.persoonlijke naam"));
                Assert.Equal("01010101", Value("ta.persoonlijke AGB"));
            }
            // With BEHID=3 the dentist's own name is expected, and without PATID the patient
            // fields stay empty.
            using (FormMain form = UI.Start("TAID=7", "BEHID=3"))
            {
                Assert.Equal("P. de Boer", Value("ta.persoonlijke naam"));
                Assert.Equal("", Value("pat.naam"));
            }
        }

        [Fact]
        public void DoubleClickWritesTheFilledDocumentToSpecialWithoutOverwriting()
        {
            using (FormMain form = UI.Start("PATID=42", "TAID=7"))
            {
                // Answer has to be armed before the double-click, because the name prompt is modal
                // and blocks DoubleClick until the timer answers "Brief".
                UI.Answer(UI.Click("OK", "Brief"));
                string shown = UI.Output(() => DoubleClick(form, ".Pat. Standaard"));
                // The file name is the patient id padded to five digits plus the typed name, e.g.
                // 42 gives "00042-Brief.rtf".
                string document = File.ReadAllText(AppFixture.Data + "Special/00042-Brief.rtf");
                Assert.Contains("Geachte mevrouw van Dam,", document);
                Assert.Contains("Laan 3a", document);
                Assert.DoesNotContain("<", document);
                Assert.Contains("Word shows " + AppFixture.Data + "Special\\00042-Brief.rtf", shown);

                UI.Answer(UI.Click("OK", "Brief"));
                DoubleClick(form, ".Pat. Standaard");
                // Giving the same name again must write a second file with suffix 2 and leave the
                // first untouched.
                Assert.Equal(document, File.ReadAllText(AppFixture.Data + "Special/00042-Brief2.rtf"));
            }
        }

        [Fact]
        public void EmailGoesToThePatientWithTheFilledTextAndTheCheckedDocumentsAttached()
        {
            // This file carries the patient prefix, so it should be offered as an attachment.
            File.WriteAllText(AppFixture.Data + "Special/00042-Röntgen.rtf", @"{\rtf1 foto}");
            FormMain form = UI.Start("PATID=42", "TAID=7", "WORDOREMAIL=Email");
            string[] listed = null;
            // Checking and then unchecking the item should add the attachment and then remove it
            // again.
            UI.Answer(dialog =>
            {
                CheckedListBox documents = UI.Get<CheckedListBox>(dialog, "checkedListBox1");
                listed = documents.Items.Cast<string>().ToArray();
                int index = Array.FindIndex(listed, item => item.EndsWith(" Röntgen.rtf"));
                documents.SetItemChecked(index, true);
                documents.SetItemChecked(index, false);
                dialog.Close();
            });
            // The mail prints itself on Display and on every attachment change, so splitting on
            // the header gives one part per print.
            string[] mails = UI.Output(() => DoubleClick(form, ".Pat. Standaard")).Split(new[] { "Outlook mail to " }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd") + " .Pat. Standaard.rtf", listed);
            // There are three prints: the displayed mail, then the mail after the add, then the
            // mail after the remove.
            Assert.Equal(3, mails.Length);
            Assert.StartsWith("eva@example.org:", mails[0]);
            Assert.Contains("Geachte mevrouw van Dam,", mails[0]);
            Assert.DoesNotContain("Attachment:", mails[0]);
            Assert.Contains("Attachment: " + AppFixture.Data + "Special\\00042-Röntgen.rtf", mails[1]);
            Assert.DoesNotContain("Attachment:", mails[2]);
            // The filled body is also kept as a document under the patient's prefix.
            Assert.Contains("Geachte mevrouw van Dam,", File.ReadAllText(AppFixture.Data + "Special/00042-.Pat. Standaard.rtf"));
            Assert.True(form.IsDisposed || !form.Visible);

            // A six-digit patient id is its own prefix.
            File.WriteAllText(AppFixture.Data + "Special/123456-Brief.rtf", @"{\rtf1 brief}");
            // A six-digit id is not padded, so its prefix is "123456-", and the listed item drops
            // that prefix.
            form = UI.Start("PATID=123456", "WORDOREMAIL=Email");
            UI.Answer(dialog =>
            {
                CheckedListBox documents = UI.Get<CheckedListBox>(dialog, "checkedListBox1");
                listed = documents.Items.Cast<string>().ToArray();
                documents.SetItemChecked(Array.FindIndex(listed, item => item.EndsWith("Brief.rtf")), true);
                dialog.Close();
            });
            string shown = UI.Output(() => DoubleClick(form, ".Pat. Standaard"));
            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd") + " Brief.rtf", listed);
            Assert.Contains("Attachment: " + AppFixture.Data + "Special\\123456-Brief.rtf", shown);
        }
    }
}
