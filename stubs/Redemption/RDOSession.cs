// Stand-in for Redemption's MAPI session and utilities (Redemption.RDOSession, MAPIUtils): logs on and turns Outlook items into RDO objects.
using System;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class RDOSession
    {
        // The MAPI session object: set while logged on.
        public object MAPIOBJECT { get; private set; }

        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMailSystem)
        {
            MAPIOBJECT = new object();
        }

        public void Logoff()
        {
            MAPIOBJECT = null;
        }

        // The RDO object for an Outlook item; mail is the only kind this stand-in knows.
        public object GetRDOObjectFromOutlookObject(object OutlookObject, object GetFromCache)
        {
            MailItem mail = OutlookObject as MailItem;
            if (mail == null)
            {
                throw new ArgumentException("Not an Outlook item known to Redemption.", nameof(OutlookObject));
            }
            return new RDOMail(mail);
        }
    }

    public class MAPIUtils
    {
        public object MAPIOBJECT { get; set; }

        public void Cleanup()
        {
            MAPIOBJECT = null;
        }
    }
}
