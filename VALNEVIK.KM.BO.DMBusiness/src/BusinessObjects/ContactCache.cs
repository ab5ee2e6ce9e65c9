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
		private static readonly object m_lock = new object();
		public static CentralContact GetContact(int cid)
		{
			// The dictionary is created on first use and then lives for the whole process, so each
			// contact is built only once.
			lock (m_lock)
			{
				if (m_contacts == null)
				{
					m_contacts = new Dictionary<Int32, CentralContact>();
				}

				CentralContact result = null;

				// The whole lookup is inside the lock, so two callers asking for the same id do not
				// both add it.
				if (!m_contacts.TryGetValue(cid, out result))
				{
					result = new CentralContact(new VALNEVIK.KM.Lib.Core.BePrimaryKey(cid));
					m_contacts.Add(cid, result);
				}

				return result;
			}
		}
	}
}
