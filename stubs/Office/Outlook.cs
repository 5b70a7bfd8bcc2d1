// Stand-in for Outlook's automation types (Microsoft.Office.Interop.Outlook). Outlook is a host
// program that does not exist here, so this plain replacement holds only the members that
// MeldaRix's Office.cs calls. A mail keeps its recipient, body and attachments; what Outlook
// would show (the mail, each time it is shown or its attachments change) goes to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlBodyFormat { olFormatRichText = 3 }

    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class MailItem
    {
        public MailItem()
        {
            Attachments = new Attachments(this);
        }

        public string To { get; set; }

        public OlBodyFormat BodyFormat { get; set; }

        public object RTFBody { get; set; }

        public Attachments Attachments { get; }

        public void Display(object Modal = null)
        {
            Show();
        }

        internal void Show()
        {
            Console.WriteLine("Outlook mail to " + To + ":");
            Console.WriteLine(RTFBody is byte[] ? Encoding.GetEncoding(28591).GetString((byte[])RTFBody) : RTFBody);
            foreach (Attachment attachment in Attachments.Items)
                Console.WriteLine("Attachment: " + attachment.PathName);
        }
    }

    public class Attachments
    {
        private readonly MailItem mail;
        internal readonly List<Attachment> Items = new List<Attachment>();

        internal Attachments(MailItem mail)
        {
            this.mail = mail;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>The attachments are counted from 1.</summary>
        public Attachment this[object Index]
        {
            get { return Items[(int)Index - 1]; }
        }

        public Attachment Add(object Source)
        {
            Attachment attachment = new Attachment(this, (string)Source);
            Items.Add(attachment);
            mail.Show();
            return attachment;
        }

        internal void Remove(Attachment attachment)
        {
            Items.Remove(attachment);
            mail.Show();
        }
    }

    public class Attachment
    {
        private readonly Attachments attachments;

        internal Attachment(Attachments attachments, string pathName)
        {
            this.attachments = attachments;
            PathName = pathName;
        }

        public string PathName { get; }

        public string FileName
        {
            get { return Path.GetFileName(PathName); }
        }

        public void Delete()
        {
            attachments.Remove(this);
        }
    }
}
