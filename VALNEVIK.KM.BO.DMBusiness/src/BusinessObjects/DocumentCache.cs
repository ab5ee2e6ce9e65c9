using System;
using System.Collections.Generic;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	/// <summary>
	/// Cache documents so as to avoid loading the same document again when Office and email
	/// helpers ask for it repeatedly. Version details are still read fresh through GetVersionInfo.
	/// </summary>
	public static class DocumentCache
	{
		private static Dictionary<Int32, DMDocument> m_documents;
		public static DMDocument GetDocument(int docId)
		{
			// The dictionary is created on first use and then lives for the whole process, so each
			// document is loaded only once.
			if (m_documents == null)
			{
				m_documents = new Dictionary<Int32, DMDocument>();
			}

			DMDocument result = null;

			if (!m_documents.TryGetValue(docId, out result))
			{
				lock (m_documents)
				{
					if (!m_documents.TryGetValue(docId, out result))
					{
						result = new DMDocument(new VALNEVIK.KM.Lib.Core.BePrimaryKey(docId));
						m_documents.Add(docId, result);
					}
				}
			}

			return result;
		}
	}
}
