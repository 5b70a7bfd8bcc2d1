// Stand-in for Word's automation types (Microsoft.Office.Interop.Word). Word is a host program
// that does not exist here, so this plain replacement holds only the members that MeldaRix's
// Office.cs calls. A document holds the RTF of the file it opened (or a new empty RTF); a
// replace-all replaces every occurrence of a text in it; saving writes the file. What Word would
// show goes to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatRTF = 6 }

    public enum WdReplace { wdReplaceAll = 2 }

    public class Application
    {
        private bool visible;

        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                    foreach (Document document in Documents.OpenDocuments)
                        document.Show();
            }
        }

        public void Quit()
        {
            Documents.OpenDocuments.Clear();
        }
    }

    public class Documents
    {
        private readonly Application application;
        internal readonly List<Document> OpenDocuments = new List<Document>();

        internal Documents(Application application)
        {
            this.application = application;
        }

        public Document Add()
        {
            return Keep(new Document(this, "Document" + (OpenDocuments.Count + 1), @"{\rtf1\ansi\deff0{\fonttbl{\f0 Calibri;}}\f0\fs22\par}"));
        }

        public Document Open(object FileName)
        {
            string path = (string)FileName;
            return Keep(new Document(this, path, File.ReadAllText(path, Document.Latin1)));
        }

        private Document Keep(Document document)
        {
            OpenDocuments.Add(document);
            if (application.Visible)
                document.Show();
            return document;
        }
    }

    public class Document
    {
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Documents documents;
        internal string Rtf;

        internal Document(Documents documents, string fullName, string rtf)
        {
            this.documents = documents;
            FullName = fullName;
            Rtf = rtf;
        }

        public string FullName { get; private set; }

        public Range Content
        {
            get { return new Range(this); }
        }

        public void SaveAs2(object FileName, object FileFormat)
        {
            FullName = (string)FileName;
            File.WriteAllText(FullName, Rtf, Latin1);
        }

        public void Close()
        {
            documents.OpenDocuments.Remove(this);
        }

        internal void Show()
        {
            Console.WriteLine("Word shows " + FullName + ":");
            Console.WriteLine(Rtf);
        }
    }

    public class Range
    {
        private readonly Document document;

        internal Range(Document document)
        {
            this.document = document;
        }

        public Find Find
        {
            get { return new Find(document); }
        }
    }

    public class Find
    {
        private readonly Document document;

        internal Find(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Replaces every occurrence of FindText with ReplaceWith, written as RTF text, when Replace
        /// is wdReplaceAll. Returns whether the text was found.
        /// </summary>
        public bool Execute(object FindText = null, object ReplaceWith = null, object Replace = null)
        {
            string text = (string)FindText;
            bool found = document.Rtf.Contains(text);
            if (found && Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll)
                document.Rtf = document.Rtf.Replace(text, RtfText((string)ReplaceWith ?? ""));
            return found;
        }

        private static string RtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\n') rtf.Append(@"\par ");
                else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                else rtf.Append(c);
            }
            return rtf.ToString();
        }
    }
}
