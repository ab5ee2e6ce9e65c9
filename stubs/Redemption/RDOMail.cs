// Stand-in for Redemption's mail and user properties (Redemption.RDOMail, RDOUserProperties, RDOUserProperty, rdoUserPropertyType): works on the Outlook mail's own data.
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class RDOMail
    {
        private readonly MailItem _mail;

        internal RDOMail(MailItem mail)
        {
            _mail = mail;
            UserProperties = new RDOUserProperties(mail);
        }

        public RDOUserProperties UserProperties { get; private set; }

        public void Delete(object DeleteFlags)
        {
            // DeleteFlags is ignored in this stub; in Redemption it chooses how the message is
            // deleted.
            _mail.Delete();
        }
    }

    public class RDOUserProperties
    {
        private readonly MailItem _mail;

        internal RDOUserProperties(MailItem mail)
        {
            _mail = mail;
        }

        // The property of that name; when missing and AddIfNew is true it is added as text.
        public RDOUserProperty Find(string Name, object AddIfNew)
        {
            MailUserProperty property = _mail.UserProperties.Find(p => p.Name == Name);
            if (property == null)
            {
                return (AddIfNew is bool && (bool)AddIfNew) ? Add(Name, rdoUserPropertyType.rdoText, null, null) : null;
            }
            return new RDOUserProperty(_mail, property);
        }

        public RDOUserProperty Add(string Name, rdoUserPropertyType Type, object AddToFolder, object DisplayFormat)
        {
            // Type, AddToFolder and DisplayFormat are ignored here, unlike Redemption, which
            // creates the property with the given type.
            MailUserProperty property = new MailUserProperty(Name, null, true);
            _mail.UserProperties.Add(property);
            return new RDOUserProperty(_mail, property);
        }
    }

    public class RDOUserProperty
    {
        private readonly MailItem _mail;
        private readonly MailUserProperty _property;

        internal RDOUserProperty(MailItem mail, MailUserProperty property)
        {
            _mail = mail;
            _property = property;
        }

        public object Value
        {
            get { return _property.Value; }
            set { _property.Value = value; }
        }

        public bool Printable
        {
            get { return _property.Printable; }
            set { _property.Printable = value; }
        }

        public void Delete()
        {
            _mail.UserProperties.Remove(_property);
        }
    }

    public enum rdoUserPropertyType
    {
        rdoText = 1
    }
}
