using System;
using System.Collections.Generic;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	/// <summary>
	/// Cache Central Contacts so as to avoid unnessesary refereches to Central Contact when 
	/// rerieving authors and uploaders for display.
	/// </summary>
	public static class ContactCache
	{
		private static Dictionary<Int32, CentralContact> m_contacts;
		public static CentralContact GetContact(int cid)
		{
			// The dictionary is created on first use and then lives for the whole process, so each
			// contact is built only once.
			if (m_contacts == null)
			{
				m_contacts = new Dictionary<Int32, CentralContact>();
			}

			CentralContact result = null;

			if (!m_contacts.TryGetValue(cid, out result))
			{
				lock (m_contacts)
				{
					// The key is checked again inside the lock so that two callers asking for the
					// same id do not both add it.
					if (!m_contacts.TryGetValue(cid, out result))
					{
						result = new CentralContact(new VALNEVIK.KM.Lib.Core.BePrimaryKey(cid));
						m_contacts.Add(cid, result);
					}
				}
			}

			return result;
		}
	}
}
