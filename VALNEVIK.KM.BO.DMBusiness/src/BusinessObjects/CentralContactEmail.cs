/*
 * Forwards to ContactInfoBusinessLogic.GetAllContactPrimaryEmailList, building a new
 * ContactInfoBusinessLogic on BoInit.DMConnectionString at each call and returning its list
 * unchanged.
 */
using VALNEVIK.AF.Core.BusinessLogic;
using VALNEVIK.AF.Core.DataObjects.Contact;
using System.Collections.Generic;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class CentralContactEmail
    {
        public static List<ContactEmail> GetAllContactPrimaryEmailList()
        {
            ContactInfoBusinessLogic _contactInfoBL = new ContactInfoBusinessLogic(BoInit.DMConnectionString);
            return _contactInfoBL.GetAllContactPrimaryEmailList();
        }
    }
}
