// Stand-in for Redemption's safe mail wrapper (Redemption.SafeMailItem, SafeRecipients): reads an Outlook mail's fields, adds recipients and saves it as a message file.
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class SafeMailItem
    {
        private MailItem _mail;

        // The Outlook mail item wrapped.
        public object Item
        {
            get { return _mail; }
            set { _mail = (MailItem)value; }
        }

        public string SenderName { get { return Mail.SenderName; } }
        public string Body { get { return Mail.Body; } }
        public string HTMLBody { get { return Mail.HTMLBody; } }
        public SafeRecipients Recipients { get { return new SafeRecipients(Mail); } }

        // Writes the mail to Path as a message file.
        public void SaveAs(string Path, object Type)
        {
            Mail.WriteTo(Path);
        }

        private MailItem Mail
        {
            get
            {
                if (_mail == null)
                {
                    throw new COMException("Item property has not been set.");
                }
                return _mail;
            }
        }
    }

    public class SafeRecipients
    {
        private readonly MailItem _mail;

        internal SafeRecipients(MailItem mail)
        {
            _mail = mail;
        }

        public void Add(string Name)
        {
            _mail.Recipients.Add(new Recipient(Name));
            _mail.Saved = false;
        }

        // With no address book in the stand-in, each recipient stays as the address it was given.
        public void ResolveAll()
        {
        }
    }
}
