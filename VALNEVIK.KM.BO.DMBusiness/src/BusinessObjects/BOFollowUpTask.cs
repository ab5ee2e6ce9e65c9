/*
 * Stores, reads and removes the link from an activity action to a follow-up document and version,
 * using stored procedures on the DM connection. Each method fetches the procedure's parameter set,
 * fills it by position and runs the procedure. DAC errors are logged, then rethrown by the add,
 * swallowed by the get, and turned into false by the delete. The shorter overloads forward to the
 * fullest one, supplying default values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core;


/// Summary description for BOFollowUpTask.
namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	public class BOFollowUpTask
	{
		public BOFollowUpTask()
		{
		}

		/// Add a record for follow-up doc info
		public static void AddFollowUpDocLinkInfo(BePrimaryKey ActivityActionId, BePrimaryKey DocumentId, BePrimaryKey VersionId)
		{
			// Forwards with IsUpdate set to false.
			AddFollowUpDocLinkInfo(ActivityActionId,DocumentId,VersionId,false);
		}
		

		public static void AddFollowUpDocLinkInfo(BePrimaryKey ActivityActionId, BePrimaryKey DocumentId, BePrimaryKey VersionId, bool IsUpdate)
		{
			try
			{
				// Parameters are filled by index, so their order must match the procedure's
				// declared parameter order.
				SqlParameter[] spParms = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddFollowUpDocLinkInfo");

				spParms[0].Value = ActivityActionId.ToInt();
				spParms[1].Value = DocumentId.ToInt();
				spParms[2].Value = VersionId.ToInt();
				spParms[3].Value = IsUpdate;

				DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddFollowUpDocLinkInfo", spParms);
			}
			catch (DACException ex)
			{
				ValnevikLog.Debug("BOFollowUpTask.AddFollowUpDocLinkInfo: " + ex.Message);
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
		}


		/// Get the follow-up doc info.
		public static void GetFollowUpDocLinkInfo(BePrimaryKey ActivityActionId, ref BePrimaryKey DocumentId, ref BePrimaryKey VersionId) 
		{
			// The application type name is read but then discarded.
			string ApplicationTypeName = string.Empty;
			GetFollowUpDocLinkInfo(ActivityActionId, ref DocumentId, ref VersionId, ref ApplicationTypeName);
		}

		public static void GetFollowUpDocLinkInfo(BePrimaryKey ActivityActionId, ref string ApplicationTypeName)
		{
			// Stays NULL_PRIMARY_KEY when no row comes back or the column is null.
			BePrimaryKey DocumentId = BePrimaryKey.NULL_PRIMARY_KEY;
			BePrimaryKey VersionId = BePrimaryKey.NULL_PRIMARY_KEY;

			GetFollowUpDocLinkInfo(ActivityActionId, ref DocumentId, ref VersionId, ref ApplicationTypeName);
		}

		public static void GetFollowUpDocLinkInfo(BePrimaryKey ActivityActionId, ref BePrimaryKey DocumentId, ref BePrimaryKey VersionId, ref string ApplicationTypeName) 
		{
			try
			{
				SqlParameter[] spParms = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetFollowUpDocLinkInfo");

				spParms[0].Value = ActivityActionId.ToInt();

				DataSet ds = DAC.ExecSP(BoInit.DMConnectionString, "DM_pGetFollowUpDocLinkInfo", spParms);
				// Only the first row is read. With no table or no row, every ref argument keeps
				// the caller's value, and so does any column that is DBNull.
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) 
				{
					object objDocId = ds.Tables[0].Rows[0][0];
					if (objDocId != System.DBNull.Value) 
					{
						DocumentId = new BePrimaryKey((int)objDocId);
					}

					object objVerId = ds.Tables[0].Rows[0][1];
					if (objVerId != System.DBNull.Value)
					{
						VersionId = new BePrimaryKey((int)objVerId);
					}


                    object objAppTypeName = ds.Tables[0].Rows[0][2];
                    if (objAppTypeName != System.DBNull.Value)
                    {
                        ApplicationTypeName = (string)objAppTypeName;
                    }
				}
			}
			catch (DACException ex)
			{
				// The error is not rethrown, so callers cannot tell a failed query from a missing
				// link.
				ValnevikLog.Debug("BOFollowUpTask.GetFollowUpDocLinkInfo: " + ex.Message);
			}				
		}

		/// Delete the follow-up doc info.
		/// true:delete executed successfully; false: delete fail
		public static bool DeleteFollowUpDocLinkInfo(BePrimaryKey ActivityActionId) 
		{
			// Only a DACException turns this to false; any other exception still propagates.
			bool bRet = true;
			try
			{
				SqlParameter[] spParms = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDeleteFollowUpDocLinkInfo");

				spParms[0].Value = ActivityActionId.ToInt();

				DAC.ExecSP(BoInit.DMConnectionString, "DM_pDeleteFollowUpDocLinkInfo", spParms);
			}
			catch (DACException ex)
			{
				ValnevikLog.Debug("BOFollowUpTask.DeleteFollowUpDocLinkInfo: " + ex.Message);
				bRet = false;
			}

			return bRet;
		}
	}
}
