/*
 * Resolves an assignment's owning client and reads its names from the Assignment table, with each
 * query run through DAC.ExecSQL on BoInit.DMConnectionString. The constructor stores the key and
 * calls LoadAssignment, which looks up the client id and builds a CentralClient; ClientId then
 * reads the id back through that client. Each static helper runs one query keyed by the integer
 * form of the key and reads only the first row. When there is no row, or a DACException is logged,
 * the helpers return an empty value or the null key instead.
 */
using System;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class CentralAssignment
    {
        public const string CLASS_NAME = "CentralAssignment";
        public const string COL_ASSIGNMENT_RIGHT_NAME = "NameRight";        
        public const string COL_ASSIGNMENT_ID = "AssignmentId";
        public const string COL_ASSIGNMENT_CODE = "Code";
        public const string COL_ASSIGNMENT_DESCRIPTION = "Name";

        /// <summary>
        /// Stays null until LoadAssignment runs with a non-null key, or until a caller assigns
        /// Client.
        /// </summary>
        protected CentralClient _client = null;
        protected BePrimaryKey _assignmentID = BePrimaryKey.NULL_PRIMARY_KEY;
        /// <summary>
        /// Load Assignment without apply security
        /// </summary>
        /// <param name="assignmentID"></param>
        public CentralAssignment( BePrimaryKey assignmentID)
        {
            this._assignmentID = assignmentID;
            // Construction therefore runs a database query; a null key skips it and leaves Client
            // null.
            this.LoadAssignment();
        }

        public BePrimaryKey AssignmentID
        {
            get { return _assignmentID; }
        }

        public void LoadAssignment()
        {
            // If GetClientId finds no row, clientId is NULL_PRIMARY_KEY and a CentralClient is
            // still built with that null key.
            if (!AssignmentID.IsNull())
            {
                // load assignment object
                BePrimaryKey clientId = GetClientId(_assignmentID);
                _client = new CentralClient(clientId);
            }
        }

        public CentralClient Client
        {
            get { return _client; }
            // The setter does not check the client against the assignment's stored ClientId, and
            // ClientId follows whatever client was assigned.
            set { _client = value; }
        }

        public BePrimaryKey ClientId
        {
            get
            {
                // With no loaded client this gives the null key, so callers see no difference
                // between "not loaded" and "no client".
                if (_client != null)
                {
                    return _client.ClientID;
                }
                else
                {
                    return BePrimaryKey.NULL_PRIMARY_KEY;
                }
            }
        }

        #region Static Methods

        public static BePrimaryKey GetClientId(BePrimaryKey assignmentId)
        {
            BePrimaryKey clientId = BePrimaryKey.NULL_PRIMARY_KEY;
            try
            {
                // The key goes into the SQL text as the integer from ToInt().
                string sql = string.Format("select ClientId from Assignment where AssignmentId = {0}", assignmentId.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sql);
                // With no matching row, the initial NULL_PRIMARY_KEY is returned.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        // The unboxing cast throws for DBNull or for any column type other than
                        // int; the empty catch then leaves clientId as the null key.
                        int val = (int)row[0];
                        clientId = new BePrimaryKey(val);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (DACException ex)
            {
                // Only DACException is caught and logged here; the fallback null key is then
                // returned.
                ValnevikLog.Error("CentralAssignment.GetClientId. Error = " + ex.Message);
            }
            return clientId;
        }

        public static string GetNameWithCode(BePrimaryKey assignmentId)
        {
            string name = string.Empty;
            try
            {
                // The database builds the text, e.g. NameRight "Sales" and Code "S1" give
                // "Sales(S1)", with no space before the parenthesis.
                string sql = string.Format("select NameRight + '(' + Code + ')' from Assignment where AssignmentId = {0}", assignmentId.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        // A DBNull result leaves name as the empty string.
                        if (row[0] != System.DBNull.Value)
                        {
                            name = (string)row[0];
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralAssignment.GetNameWithCode. Error = " + ex.Message);
            }
            return name;
        }

        public static string GetAssignmentName(BePrimaryKey assignmentId)
        {
            string name = string.Empty;
            try
            {
                // This reads NameRight (COL_ASSIGNMENT_RIGHT_NAME), not the Name column that
                // COL_ASSIGNMENT_DESCRIPTION refers to.
                string sql = string.Format("select Nameright from Assignment where AssignmentId = {0}", assignmentId.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        if (row[0] != System.DBNull.Value)
                        {
                            name = (string)row[0];
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralAssignment.GetAssignmentName. Error = " + ex.Message);
            }
            return name;
        }

        public static DataTable GetAssignmentTable(BePrimaryKey assignmentId)
        {
            try
            {
                string strSql = @"select AssignmentId, Code, NameRight, Name from Assignment where AssignmentID = {0}";
                string sql = string.Format(strSql, assignmentId.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sql);
                // The table is returned even with zero rows, with the columns AssignmentId, Code,
                // NameRight and Name.
                return ds.Tables[0];
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralClient.GetClientAssignmentTable. Error = " + ex.Message);
            }
            // After a logged DACException, callers get a table with no columns and no rows.
            return new DataTable();
        }
        #endregion

    }
}
