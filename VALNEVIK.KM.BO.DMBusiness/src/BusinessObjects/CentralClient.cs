/*
 * Looks up client records in the DM database by id or code. An instance takes a client key and, on
 * construction, resolves the client's contact through GetContactId and wraps it in a
 * CentralContact; ContactId then reads back through that contact. Most static lookups follow one
 * pattern: build SQL with string.Format, run it with DAC.ExecSQL on BoInit.DMConnectionString, and
 * read only the first row. On a DACException they log the error and fall back to a null key, empty
 * string, false or empty table. GetClientId instead goes through ContactInfoBusinessLogic.
 */
using System;
using System.Data;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.AF.Core.BusinessLogic;
using VALNEVIK.AF.Core.DataObjects;


namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	public class CentralClient
	{
		/// <summary>
		/// Both column names match the select in GetClientAssignmentTable, so callers can read that
		/// table's columns through these constants.
		/// </summary>
		public const string COL_ASSIGNMENT_RIGHT_NAME = "NameRight";
		public const string COL_ASSIGNMENT_ID = "AssignmentId";
		protected CentralContact _contact = null;
		/// <summary>
		/// Only the constructor assigns this and ClientID has no setter, so the client key is fixed
		/// for the life of an instance.
		/// </summary>
		protected BePrimaryKey _clientID = BePrimaryKey.NULL_PRIMARY_KEY;


		// CentralClient Class Constructor
		public CentralClient(BePrimaryKey clientID)
		{
			this._clientID = clientID;
			// LoadClient must run after the key is stored, because it reads ClientID to decide
			// whether to look anything up.
			LoadClient();
		}


		/// <summary>
		/// gets the client Id
		/// </summary>
		public BePrimaryKey ClientID
		{
			get
			{
				return _clientID;
			}
		}
		/// <summary>
		/// Loads the client
		/// </summary>
		public void LoadClient()
		{
			// For a null key _contact keeps its current value, which is null on first load, so
			// ContactId then returns NULL_PRIMARY_KEY.
			if (!ClientID.IsNull())
			{
				BePrimaryKey contactId = GetContactId(_clientID);
				// If no client row matches, contactId is the null key and a CentralContact is
				// still built from it.
				_contact = new CentralContact(contactId);
			}
		}

		/// <summary>
		/// gets the contact
		/// </summary>
		public CentralContact Contact
		{
			get { return _contact; }
			// Assigning here replaces the loaded contact, so ContactId follows whatever was set
			// rather than ClientID.
			set { _contact = value; }
		}

		/// <summary>
		/// gets the contact Id
		/// </summary>
		public BePrimaryKey ContactId
		{
			get
			{
				if (_contact != null)
				{
					return _contact.ContactID;
				}
				else
				{
					return BePrimaryKey.NULL_PRIMARY_KEY;
				}
			}
		}

		/// <summary>
		/// Retrieves contact id from Client Table
		/// </summary>
		/// <param name="clientId"></param>
		/// <returns></returns>
		public static BePrimaryKey GetContactId(BePrimaryKey clientId)
		{
			BePrimaryKey rtnValue = BePrimaryKey.NULL_PRIMARY_KEY;
			try
			{
				string rawSql = "select ContactId from client where clientId = {0}";
				// The key is inserted as a bare integer through ToInt, so the value is not quoted
				// in the SQL.
				string sql = string.Format(rawSql, clientId.ToInt());

				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);

				// Only the first matching row is read; any further rows are ignored.
				if (dstemp.Tables[0].Rows.Count > 0)
				{
					DataRow dr = dstemp.Tables[0].Rows[0];
					try
					{
						// If the cast fails, for example on a DBNull ContactId, the empty catch
						// leaves rtnValue as the null key.
						int contactid = (int)dr[0];
						rtnValue = new BePrimaryKey(contactid);
					}
					catch (Exception) { }
				}
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.GetContactId. Error = " + e.Message);
			}
			return rtnValue;
		}

		/// <summary>
		/// GetContactIdByClientCode
		/// </summary>
		/// <param name="clientCode"></param>
		/// <returns></returns>
		public static BePrimaryKey GetContactIdByClientCode(string clientCode)
		{
			BePrimaryKey rtnValue = BePrimaryKey.NULL_PRIMARY_KEY;
			try
			{
				string rawSql = "select ContactId from client where clientCode = '{0}'";
				// A null code becomes empty, and each single quote is doubled, so AB'C is written
				// as 'AB''C' inside the SQL literal.
				string sql = string.Format(rawSql, (clientCode ?? string.Empty).Replace("'", "''"));

				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);

				if (dstemp.Tables[0].Rows.Count > 0)
				{
					DataRow dr = dstemp.Tables[0].Rows[0];
					try
					{
						int contactid = (int)dr[0];
						rtnValue = new BePrimaryKey(contactid);
					}
					catch (Exception) { }
				}
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.GetContactIdByClientCode. Error = " + e.Message);
			}
			return rtnValue;
		}

		/// <summary>
		/// Notes:this is for financial document case, from  which the clients can be none clients.
		/// </summary>
		/// <param name="clientCode"></param>
		/// <param name="SearchAllClientType">this will be true if this function is used for Financial Documents, != Client</param>
		/// <returns></returns>
		public static BePrimaryKey GetContactIdByClientCode(string clientCode, bool SearchAllClientType)
		{
			BePrimaryKey rtnValue = BePrimaryKey.NULL_PRIMARY_KEY;
			try
			{
				string rawSql = string.Empty;
				// True queries ClientAll, so codes outside the Client table can also resolve to a
				// contact; false gives the same lookup as the one-argument overload.
				if (SearchAllClientType)
				{
					rawSql = "select ContactId from ClientAll where clientCode = '{0}'";
				}
				else
				{
					rawSql = "select ContactId from Client where clientCode = '{0}'";
				}
				string sql = string.Format(rawSql, (clientCode ?? string.Empty).Replace("'", "''"));
				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);
				if (dstemp.Tables[0].Rows.Count > 0)
				{
					DataRow dr = dstemp.Tables[0].Rows[0];
					try
					{
						int contactid = (int)dr[0];
						rtnValue = new BePrimaryKey(contactid);
					}
					catch (Exception) { }
				}
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.GetContactIdByClientCode. Error = " + e.Message);
			}
			return rtnValue;
		}

		/// <summary>
		/// GetClientCodeByClientId
		/// </summary>
		/// <param name="clientId"></param>
		/// <returns></returns>
		public static string GetClientCodeByClientId(BePrimaryKey clientId)
		{
			string clientCode = string.Empty;
			try
			{
				string rawSql = "select ClientCode from client where clientid = '{0}'";
				string sql = string.Format(rawSql, clientId);

				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);

				if (dstemp.Tables[0].Rows.Count > 0)
				{
					DataRow dr = dstemp.Tables[0].Rows[0];
					try
					{
						// A DBNull or non-string ClientCode makes the cast throw, which leaves the
						// result as an empty string.
						clientCode = (string)dr[0];
					}
					catch (Exception) { }
				}
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.GetClientCodeByClientId. Error = " + e.Message);
			}
			return clientCode;
		}

		/// <summary>
		/// IsClosedClient
		/// </summary>
		/// <param name="contactId"></param>
		/// <returns></returns>
		public static bool IsClosedClient(BePrimaryKey contactId)
		{
			bool flag = false;
			try
			{
				// Gives true if any client row for this contact has a non-null Closed value; a
				// database error gives false.
				string rawSql = "select ContactId from client where contactId = {0} and Closed is not null";
				string sql = string.Format(rawSql, contactId.ToInt());

				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);

				if (dstemp.Tables[0].Rows.Count > 0)
				{
					flag = true;
				}
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.IsClosedClient. Error = " + e.Message);
			}
			return flag;
		}

		/// <summary>
		/// Returns clientId for a contact id
		/// </summary>
		public static int? GetClientId(BePrimaryKey conatctId)
		{
			// A null key returns at once without creating the business-logic object.
			if (conatctId.IsNull())
				return null;

			int? retVal = null;
			ContactInfoBusinessLogic centralBl = new ContactInfoBusinessLogic(BoInit.DMConnectionString);
			ContactInfoLite contact = centralBl.GetContactLite(conatctId.ToInt());

			// A ClientId of 0 or below counts as no client, and the method returns null.
			if (contact != null && contact.ClientId > 0)
				retVal = contact.ClientId;

			return retVal;
		}

		/// <summary>
		/// GetClientAssignmentTable
		/// </summary>
		/// <param name="clientId"></param>
		/// <returns></returns>
		public static DataTable GetClientAssignmentTable(BePrimaryKey clientId)
		{
			try
			{
				string rawSql = @"select NameRight, AssignmentId from Assignment where ClientId = {0}";
				string sql = string.Format(rawSql, clientId.ToInt());

				DataSet dstemp = DAC.ExecSQL(BoInit.DMConnectionString, sql);
				// Returns the first result table as it is, with columns NameRight and
				// AssignmentId.
				return dstemp.Tables[0];
			}
			catch (DACException e)
			{
				ValnevikLog.Error("CentralClient.GetClientAssignmentTable. Error = " + e.Message);
			}
			// Reached only after a DACException; the returned table has no columns, so callers
			// reading the named columns must check for that.
			return new DataTable();
		}
	}
}
