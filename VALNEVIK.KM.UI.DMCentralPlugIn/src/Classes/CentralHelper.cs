/*
 * Connects central contacts and employees to the CSS host: it opens a contact in the host screen
 * that matches its kind, and it reads the logged-in employee id from the host.
 */
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    internal static class CentralHelper
    {
        public static bool OpenCentralContact(BePrimaryKey contactId)
        {
            // A null key opens nothing and returns false, so callers can tell whether anything was
            // shown.
            if (contactId.IsNull())
                return false;

            BO.DMBusiness.BusinessObjects.CentralContact contact = new BO.DMBusiness.BusinessObjects.CentralContact(contactId);

            CSSInterface.ICSSHost host = CSS.CssContext.Instance.Host;

            // Client is checked before employee and plain contact is the fallback, so a contact
            // flagged as both client and employee opens as a client.
            if (contact.IsClient)
                host.OpenClient(contact.ClientID.ToInt());
            else if (contact.IsEmployee)
                host.OpenEmployee(contact.EmployeeID.ToInt());
            else
                host.OpenContact(contact.ContactID.ToInt());

            return true;
        }

        public static BePrimaryKey GetCurrentLoginEmployeeId()
        {
            CSSInterface.ICSSHost host = CSS.CssContext.Instance.Host;

            BePrimaryKey employeeId = new BePrimaryKey(host.EmployeeId);
            return employeeId;
        }

        public static BO.DMBusiness.BusinessObjects.CentralEmployee GetEmployeeInfo(BePrimaryKey employeeId)
        {
            return new BO.DMBusiness.BusinessObjects.CentralEmployee(employeeId);
        }

    }
}
