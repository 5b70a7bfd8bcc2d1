/*
 * Static helpers for the rest of the program: two values read from one HKCU StartUp key, a
 * file-lock probe, timestamped log appends, a modal text prompt and a simple field splitter.
 * Callers append folder and file names straight onto the value from MDBLocatie, with no separator
 * in between.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MeldaRix
{
    class CommonTools
    {

        /// <summary>
        /// Returns the "Lokatie" value from the StartUp key. If the key is missing it returns the
        /// fixed text "Locatie niet gevonden" rather than null, so callers build their paths from
        /// that text.
        /// </summary>
        public static string MDBLocatie()
        {
            string mdb = null;
            RegistryKey StartUp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp");
            if (StartUp != null)
            {
                mdb = StartUp.GetValue("Lokatie").ToString();
                StartUp.Close();
            }
            else mdb = "Locatie niet gevonden";
            return mdb;
        }


        /// <summary>
        /// Tries to open the file for reading with FileShare.None and closes it again at once. Any
        /// exception counts as locked, so a missing file or denied access also returns true.
        /// </summary>
        public static bool IsFileLocked(string TheFile)
        {
            try
            {
                using (FileStream stream = new FileStream(TheFile, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each CRLF pair becomes " | ", so every entry stays on one line; a lone "\n" is left as
        /// it is. The text follows the "[dd-MM-yyyy HH:mm:ss]" prefix with no space. Any I/O
        /// failure returns false instead of throwing.
        /// </summary>
        public static bool WriteToLogstring(string filename, string TheText = "")
        {
            string sline = TheText.Replace("\r\n", " | ");
            try
            {
                using (StreamWriter w = File.AppendText(filename))
                {
                    w.Write(string.Format("[{0:dd-MM-yyyy HH:mm:ss}]", DateTime.Now));
                    w.Write(sline);
                    w.WriteLine("");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns true only when HKLM has an App Paths entry for Winword.exe. After Close the
        /// variable still holds the key object, so the null check that follows stays valid.
        /// </summary>
        public static bool IsOfficeInstalled()
        {
            RegistryKey officeKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe");

            if (officeKey != null)
            {
                 officeKey.Close();
            }
            return officeKey != null;
        }

        /// <summary>
        /// Builds a modal prompt in code. The value parameter is both the preset text and the
        /// result, and it is set on OK and on Cancel alike, so callers must check the returned
        /// DialogResult.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {

            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The label is AutoSize, so Right reflects its text width once it is added. A label
            // ending at 250 gives a width of 300, and one ending at 400 gives 410. The
            // right-anchored buttons and text box follow the new width.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is read before Dispose releases the controls.
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Positions start at 1: for "a;b;c" with ';', position 2 gives "b" and position 4 gives
        /// "". Split ignores quotes, so every separator splits the line.
        /// </summary>
        public static string GetCSVValue(string sline, int position, char seperator)
        {
            List<string> fields = sline.Split(seperator).ToList();
            if (position > fields.Count) { return ""; }
            else return fields[position - 1];
        }

        /// <summary>
        /// Only the last path segment is checked, because directory parts are stripped first.
        /// Unlike the other helpers, this is an instance method.
        /// </summary>
        bool IsFileNameCorrect(string fileName)
        {
            fileName = Path.GetFileName(fileName);
            return !fileName.Any(f => Path.GetInvalidFileNameChars().Contains(f));
        }
        /// <summary>
        /// Reads "BestandsNaam" from the same key, with the same fallback text when the key is
        /// missing.
        /// </summary>
        public static string MDBNaam()
        {
            string mdb = null;
            RegistryKey StartUp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp");
            if (StartUp != null)
            {
                mdb = StartUp.GetValue("BestandsNaam").ToString();
                StartUp.Close();
            }
            else mdb = "Locatie niet gevonden";
            return mdb;
        }

        


    }
}
