// Stand-in for an Outlook mail (Microsoft.Office.Interop.Outlook.MailItem, Attachments, Attachment, Recipient): holds the mail's fields and reads and writes them as a message file (XML).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;

[assembly: InternalsVisibleTo("Redemption")]

namespace Microsoft.Office.Interop.Outlook
{
    public class MailItem
    {
        private string _subject = string.Empty;
        private string _htmlBody = string.Empty;
        private OlBodyFormat _bodyFormat;
        private bool _gone;     // deleted or sent: the item is no longer there

        internal string Body = string.Empty;
        internal string SenderName = string.Empty;
        internal string FilePath;   // the message file an item opened from a file is saved back to
        internal readonly List<Recipient> Recipients = new List<Recipient>();
        internal readonly List<MailUserProperty> UserProperties = new List<MailUserProperty>();

        public MailItem()
        {
            Attachments = new Attachments(this);
        }

        public string Subject
        {
            get { return _subject; }
            set { _subject = value ?? string.Empty; Saved = false; }
        }

        // Setting the HTML body also sets the plain body to its text, as Outlook does.
        public string HTMLBody
        {
            get { return _htmlBody; }
            set
            {
                _htmlBody = value ?? string.Empty;
                string text = Regex.Replace(_htmlBody, @"<(br|/p|/div)\b[^>]*>", Environment.NewLine, RegexOptions.IgnoreCase);
                Body = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
                Saved = false;
            }
        }

        public OlBodyFormat BodyFormat
        {
            get { return _bodyFormat; }
            set { _bodyFormat = value; Saved = false; }
        }

        public Attachments Attachments { get; private set; }
        public bool Saved { get; internal set; }

        // Saves the item; one opened from a message file is written back to that file.
        public void Save()
        {
            CheckExists();
            // An item not opened from a file is only marked saved here; Outlook would store it in
            // the mailbox, normally in Drafts.
            if (FilePath != null)
            {
                WriteTo(FilePath);
            }
            Saved = true;
        }

        // The stand-in has no window to show the item in.
        public void Display(object Modal)
        {
            // Does nothing but the existence check; Outlook opens an inspector window, and a true
            // Modal blocks until it closes.
            CheckExists();
        }

        // Hands the item over for sending; afterwards it is gone from here.
        public void Send()
        {
            CheckExists();
            if (Recipients.Count == 0)
            {
                throw new COMException("There must be at least one name or contact group in the To, Cc, or Bcc box.");
            }
            _gone = true;
        }

        // The stand-in has no inspector window to close; with olDiscard nothing is saved.
        public void Close(OlInspectorClose SaveMode)
        {
        }

        public void Delete()
        {
            CheckExists();
            // Only marks the item gone; Outlook moves a mailbox item to Deleted Items.
            _gone = true;
        }

        private void CheckExists()
        {
            if (_gone)
            {
                throw new COMException("The item has been moved or deleted.");
            }
        }

        /// <summary>
        /// Writes a plain XML document, not the binary compound file format of a real Outlook
        /// message file, so files saved here open only through ReadFrom and not in Outlook.
        /// </summary>
        internal void WriteTo(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            XmlElement root = doc.CreateElement("Message");
            doc.AppendChild(root);
            AddElement(root, "Subject", _subject);
            AddElement(root, "SenderName", SenderName);
            AddElement(root, "BodyFormat", ((int)_bodyFormat).ToString());
            AddElement(root, "HTMLBody", _htmlBody);
            AddElement(root, "Body", Body);
            foreach (Recipient recipient in Recipients)
            {
                AddElement(root, "Recipient", recipient.Address);
            }
            foreach (Attachment attachment in Attachments.Items)
            {
                AddElement(root, "Attachment", Convert.ToBase64String(attachment.Data)).SetAttribute("FileName", attachment.FileName);
            }
            foreach (MailUserProperty property in UserProperties)
            {
                XmlElement element = AddElement(root, "UserProperty", Convert.ToString(property.Value));
                element.SetAttribute("Name", property.Name);
                element.SetAttribute("Printable", property.Printable ? "1" : "0");
            }
            doc.Save(path);
        }

        private static XmlElement AddElement(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text ?? string.Empty;
            parent.AppendChild(element);
            return element;
        }

        // Reads back a message file written by WriteTo.
        internal static MailItem ReadFrom(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(path);
            MailItem mail = new MailItem();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null) continue;
                switch (element.Name)
                {
                    case "Subject": mail._subject = element.InnerText; break;
                    case "SenderName": mail.SenderName = element.InnerText; break;
                    case "BodyFormat": mail._bodyFormat = (OlBodyFormat)int.Parse(element.InnerText); break;
                    case "HTMLBody": mail._htmlBody = element.InnerText; break;
                    case "Body": mail.Body = element.InnerText; break;
                    case "Recipient": mail.Recipients.Add(new Recipient(element.InnerText)); break;
                    case "Attachment":
                        mail.Attachments.Items.Add(new Attachment(element.GetAttribute("FileName"), Convert.FromBase64String(element.InnerText)));
                        break;
                    case "UserProperty":
                        mail.UserProperties.Add(new MailUserProperty(element.GetAttribute("Name"), element.InnerText, element.GetAttribute("Printable") == "1"));
                        break;
                }
            }
            mail.Saved = true;
            return mail;
        }
    }

    public class Attachments
    {
        private readonly MailItem _mail;
        internal readonly List<Attachment> Items = new List<Attachment>();

        internal Attachments(MailItem mail)
        {
            _mail = mail;
        }

        // Attaches a copy of the file at Source.
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            // Only a file path is accepted here; Outlook also takes an Outlook item as Source,
            // which this cast rejects.
            string path = (string)Source;
            Attachment attachment = new Attachment(Path.GetFileName(path), File.ReadAllBytes(path));
            Items.Add(attachment);
            _mail.Saved = false;
            return attachment;
        }
    }

    public class Attachment
    {
        internal readonly string FileName;
        internal readonly byte[] Data;

        internal Attachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }
    }

    public class Recipient
    {
        internal readonly string Address;

        internal Recipient(string address)
        {
            Address = address;
        }
    }

    // A user-defined property stored with a mail.
    internal class MailUserProperty
    {
        internal readonly string Name;
        internal object Value;
        internal bool Printable;

        internal MailUserProperty(string name, object value, bool printable)
        {
            Name = name;
            Value = value;
            Printable = printable;
        }
    }
}
