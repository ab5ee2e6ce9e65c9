#region

using System;
using System.Data.SqlClient;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

#endregion

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// This object will write document audit trail to the database. It can be configured to not record certain 
    /// types of activity in the table - DMAuditTypeSetting. Each activity does not need to be added to this table. If 
    /// an activity type is not recorded in DMAuditTypeSetting, the AddAuditTrail method will simply ignore it.
    /// </summary>
    public class DMAuditTrail
    {
        #region "Constant"

        /// <summary>
        /// Name of the activity types. These names are stored in the DMAuditTypeSetting table. Adding none 
        /// existing Activity Type (eg. Activity_Import) here will not cause AddAuditTrail method to fail, but the 
        /// audits will not be recorded because they are not defined in the table, and AddAuditTrail will simpley 
        /// ignore it.
        /// </summary>
        public const string Activity_Approval_change = "Approval change";
        public const string Activity_Approval_required = "Approval required";
        public const string Activity_Archived = "Archived";
        public const string Activity_Assignment = "Assignment";
        public const string Activity_Attached = "Attached";
        public const string Activity_Author = "Author";
        public const string Activity_Check_In_New_Version = "Check In - Create a new version";
        public const string Activity_Check_In_Replace_Original = "Check In - Replace orginal document";
        public const string Activity_Check_In_New_Doc = "Check In - Create a new document";
        public const string Activity_Check_Out = "Check Out";
        public const string Activity_Contact = "Contact";
        public const string Activity_Create = "Create";
        public const string Activity_Edit = "Edit";
        public const string Activity_Export = "Export";
        public const string Activity_Extra_fields = "Extra fields/categories";
        public const string Activity_Filing_Cabinet = "Filing Cabinet";
        public const string Activity_Hard_Delete = "Hard Delete";
        public const string Activity_Link_document = "Link document";
        public const string Activity_Mark_as_Sent = "Mark as Sent";
        public const string Activity_Migration = "Migration";
        public const string Activity_New_Version = "New Version";
        public const string Activity_Print = "Print";
        public const string Activity_Purge_History = "Purge History";
        public const string Activity_Replace_version = "Replace version";
        public const string Activity_Restore_from_trashcan = "Restore from trashcan";
        public const string Activity_Security_change = "Security change";
        public const string Activity_Send_internal_email = "Send internal email";
        public const string Activity_Send_via_email = "Send via email";
        public const string Activity_Send_via_Post = "Send via Post";
        public const string Activity_Soft_Delete = "Soft Delete";
        public const string Activity_Source = "Source";
        public const string Activity_Status = "Status";
        public const string Activity_Tasks = "Tasks";
        public const string Activity_Title = "Title";
        public const string Activity_Undo_Checkout = "Undo Checkout";
        public const string Activity_View = "View";

        /// <summary>
        /// These texts are written into the audit values by the bool overload of RecordAuditTrail.
        /// Changing them makes new entries differ from entries already stored.
        /// </summary>
        public const string               TRUE_Value = "Yes";
        public const string               FALSE_Value = "No";

        public const string Create_New_Value = "New";
        public const string Create_Copy_Value = "Copy";
        public const string Create_Import_Value = "Import";
        #endregion

        #region "Enums"
        /// <summary>
        /// This states how an activity is used: Value and Value_Action activities carry previous
        /// and new values, and Action activities record only that the event happened.
        /// </summary>
        public enum ActivityType
        {
            Action,
            Value,
            Value_Action
        }

        /// <summary>
        /// The mode is passed to GetAuditTypeSettings and decides which settings are loaded. Of the
        /// three, only CurrentEnabled allows RecordAuditTrail to write an entry.
        /// </summary>
        public enum SettingMode
        {
            All,
            Default,
            CurrentEnabled
        }
        #endregion
        #region "private member"

        private readonly SettingMode _mode;
        private DMAuditTypeSettingTDSet   _auditTypeSettings = new DMAuditTypeSettingTDSet();

        #endregion

        #region "Public method"

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public static bool AddAuditTrail(int docId, int verId, string sActivity)
        {
            var docKey = new BePrimaryKey(docId);
            var verKey = new BePrimaryKey(verId);

            return AddAuditTrail(docKey, verKey, sActivity);
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docKey">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verKey">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public static bool AddAuditTrail(BePrimaryKey docKey, BePrimaryKey verKey, string sActivity)
        {
            // The entry is attributed to the employee who is logged in at the moment of the call,
            // and the time is the local clock, not UTC. If a write must be credited to another
            // employee, use the overload that takes changedById.
            BePrimaryKey changedBy = Central.Instance.LoginEmployeeKey;
            DateTime changedDate = DateTime.Now;
            // Empty strings, not null, are sent as the previous and new values when the caller
            // supplies none.
            string prevValue = String.Empty;
            string newValue = String.Empty;
            return AddAuditTrail(docKey, verKey, sActivity, changedBy, changedDate, prevValue, newValue);
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <param name="changedById">Primary Key of the employee who made this change</param>
        /// <param name="changedDate">The date when this change take place</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public static bool AddAuditTrail(
            BePrimaryKey docId,
            BePrimaryKey verId,
            string       sActivity,
            BePrimaryKey changedById,
            DateTime     changedDate
            )
        {
            return AddAuditTrail(docId, verId, sActivity, changedById, changedDate, String.Empty, String.Empty);
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <param name="changedById">Primary Key of the employee who made this change</param>
        /// <param name="changedDate">The date when this change take place</param>
        /// <param name="sPrevValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <param name="sNewValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public static bool AddAuditTrail(
            BePrimaryKey         docId,
            BePrimaryKey         verId,
            string               sActivity,
            BePrimaryKey         changedById,
            DateTime             changedDate,
            string               sPrevValue,
            string               sNewValue
            )
        {
            // Every static call builds a new instance, and the constructor loads the settings
            // again each time. Callers that write many entries can keep one CurrentEnabled
            // instance and call RecordAuditTrail on it to load the settings only once.
            DMAuditTrail audit = new DMAuditTrail(DMAuditTrail.SettingMode.CurrentEnabled);
            return audit.RecordAuditTrail(
                docId, verId, sActivity, changedById, changedDate, sPrevValue, sNewValue);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mode">Used to define what type of audit trail should be returned</param>
        public DMAuditTrail(SettingMode mode)
        {
            _mode = mode;
            // The settings are loaded once, here, for the lifetime of the instance. Changes made
            // later to the settings table are not seen by an existing instance.
            _auditTypeSettings = DMAuditTypeSettingTDSet.GetAuditTypeSettings(mode);
        }

        public DMAuditTypeSettingTDSet AuditTypeSettings
        {
            get { return _auditTypeSettings; }
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public bool RecordAuditTrail(
            BePrimaryKey docId,
            BePrimaryKey verId,
            string       sActivity,       
            BePrimaryKey changedById,
            DateTime     changedDate
            )
        {
            return RecordAuditTrail(docId, verId, sActivity, changedById, changedDate, String.Empty, String.Empty);
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <param name="changedById">Primary Key of the employee who made this change</param>
        /// <param name="changedDate">The date when this change take place</param>
        /// <param name="bPrevValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <param name="bNewValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public bool RecordAuditTrail(
            BePrimaryKey docId,
            BePrimaryKey verId,
            string       sActivity,       
            BePrimaryKey changedById,
            DateTime     changedDate,
            bool         bPrevValue,
            bool         bNewValue
            )
        {
            return RecordAuditTrail(
                docId,
                verId,
                sActivity,
                changedById,
                changedDate,
                bPrevValue ? TRUE_Value : FALSE_Value,
                bNewValue ? TRUE_Value : FALSE_Value
                );
        }

        /// <summary>
        /// This method write an audit trail to the database. It will check the list of enabled activity in 
        /// DMAuditTypeSetting. If the activity can not be find, then the AddAuditTrail is simply ignored.
        /// </summary>
        /// <param name="docId">Primary Key of the document this audit trail is generated for</param>
        /// <param name="verId">Primary Key of the version this audit trail is generated for</param>
        /// <param name="sActivity">Activity name which is recorded in DMAuditTypeSetting</param>
        /// <param name="changedById">Primary Key of the employee who made this change</param>
        /// <param name="changedDate">The date when this change take place</param>
        /// <param name="sPrevValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <param name="sNewValue">Only applicable for ActivityType = Value or Value_Action</param>
        /// <returns>True on success; Returns false if the activity is not enabled</returns>
        public bool RecordAuditTrail(
            BePrimaryKey         docId,
            BePrimaryKey         verId,
            string               sActivity,
            BePrimaryKey         changedById,
            DateTime             changedDate,
            string               sPrevValue,
            string               sNewValue     
            )
        {
            bool bSuccess = false;
            // Only a CurrentEnabled instance ever writes. An instance built with All or Default
            // returns false for every activity, even one that exists in the settings table, so
            // those modes serve only to read settings through AuditTypeSettings.
            if (_mode == SettingMode.CurrentEnabled)
            {
                BePrimaryKey activityId = AuditTypeSettings.GetAuditTypeId(sActivity);
                // A null key means the activity name is not among the settings loaded for this
                // mode. The call then returns false without touching the database, which is how
                // unlisted or disabled activities are skipped.
                if (activityId.IsNull())
                {
                    return false;
                }

                try
                {
                    // Parameters are filled by position, so this order must match the stored
                    // procedure's declared parameter order: document, version, activity, date,
                    // employee, previous value, new value. If the procedure's parameters are
                    // reordered or a new one is inserted, values land in the wrong columns without
                    // any error here.
                    SqlParameter[] parameterSet = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddDocAuditTrail");

                    // ToInt is called on all three keys without a null check, so a null document,
                    // version or employee key reaches ToInt as it stands.
                    parameterSet[0].Value = docId.ToInt();
                    parameterSet[1].Value = verId.ToInt();
                    parameterSet[2].Value = activityId.ToInt();
                    parameterSet[3].Value = changedDate;
                    parameterSet[4].Value = changedById.ToInt();
                    parameterSet[5].Value = sPrevValue;
                    parameterSet[6].Value = sNewValue;

                    DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddDocAuditTrail", parameterSet);
                    bSuccess = true;
                }
                catch (DACException sqlEx)
                {
                    // The log text names AddAuditTrail even when RecordAuditTrail is called
                    // directly, so searching the log by method name will not separate the two
                    // paths.
                    ValnevikLog.Debug("SqlException DMAuditTrail.AddAuditTrail: " + sqlEx.Message);
                }
                
            }
            return bSuccess;
        }

        /// <summary>
        /// This answers from the settings loaded for this instance's mode, not from the table as it
        /// is now. It does not check the mode, so on an All or Default instance it can return true
        /// for an activity that RecordAuditTrail would still refuse to write.
        /// </summary>
        public bool IsAuditTrailEnabled(string sActivityName)
        {
            return (!AuditTypeSettings.GetAuditTypeId(sActivityName).IsNull());
        }

        #endregion
    }
}
