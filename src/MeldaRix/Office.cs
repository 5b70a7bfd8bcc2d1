using System.IO;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MeldaRix
{
    /// <summary>
    /// Drives Word and Outlook for the templates. WordOrEmail names the template folder and, when
    /// it says "email" in any case, makes a double-click write an e-mail instead of a document.
    /// </summary>
    class Office
    {
        public static string WordOrEmail = "Word";

        /// <summary>
        /// The e-mail that GenerateEmailFromSjabloon made last, to which AddBijlage attaches.
        /// </summary>
        private static Outlook.MailItem Mail;

        public static void CreateDocument(string path)
        {
            Word.Application word = new Word.Application();
            Word.Document document = word.Documents.Add();
            document.SaveAs2(path, Word.WdSaveFormat.wdFormatRTF);
            document.Close();
            word.Quit();
        }

        public static void EditSjabloonDocument(string path)
        {
            Word.Application word = new Word.Application();
            word.Documents.Open(path);
            word.Visible = true;
        }

        public static void GenerateWordFromSjabloon(string sjabloon, string document, bool visible)
        {
            Word.Application word = new Word.Application();
            Word.Document filled = FillSjabloon(word, sjabloon, document);
            if (visible)
                word.Visible = true;
            else
            {
                filled.Close();
                word.Quit();
            }
        }

        /// <summary>
        /// The filled template becomes the body of a mail to the patient. The main form is hidden
        /// by the caller, so the program ends when the attachment window closes.
        /// </summary>
        public static void GenerateEmailFromSjabloon(string sjabloon, string document, bool visible)
        {
            Word.Application word = new Word.Application();
            FillSjabloon(word, sjabloon, document).Close();
            word.Quit();

            Outlook.Application outlook = new Outlook.Application();
            Mail = (Outlook.MailItem)outlook.CreateItem(Outlook.OlItemType.olMailItem);
            Mail.To = FormMain.sdVariabelen["pat.e-mail"].ReplaceWith;
            Mail.BodyFormat = Outlook.OlBodyFormat.olFormatRichText;
            Mail.RTFBody = File.ReadAllBytes(document);
            if (visible)
                Mail.Display(false);

            new FormBijlage().ShowDialog();
            Application.Exit();
        }

        /// <summary>
        /// Replaces every placeholder of FormMain.sdVariabelen in the template and saves the result
        /// as the document, which stays open in Word.
        /// </summary>
        private static Word.Document FillSjabloon(Word.Application word, string sjabloon, string document)
        {
            Word.Document filled = word.Documents.Open(sjabloon);
            foreach (FormMain.cVariabelen variabele in FormMain.sdVariabelen.Values)
                filled.Content.Find.Execute(FindText: variabele.ReplaceName, ReplaceWith: variabele.ReplaceWith, Replace: Word.WdReplace.wdReplaceAll);
            filled.SaveAs2(document, Word.WdSaveFormat.wdFormatRTF);
            return filled;
        }

        public static void AddBijlage(string path, bool Remove)
        {
            if (!Remove)
            {
                Mail.Attachments.Add(path);
                return;
            }
            for (int i = Mail.Attachments.Count; i >= 1; i--)
                if (Mail.Attachments[i].FileName == Path.GetFileName(path))
                    Mail.Attachments[i].Delete();
        }
    }
}
