using System;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Holds one employee's permissions for a filing cabinet, document or contact team. A new
    /// instance grants nothing. The static loaders fill only the flags their stored procedure
    /// returns and leave the rest false.
    /// </summary>
    public class DMSecurity
    {
        private bool _bCanRead;
        private bool _bCanEdit;
        private bool _bCanDelete;
        private bool _bCanArchive;
        private bool _bCanCreate;
        /// <summary>
        /// Set only by GetDocumentSecurityForEmployee.
        /// </summary>
        private bool _bCreatorCanDeleteIP; //CreatorCanDelte=Yes And InProgress
        /// <summary>
        /// Set only by GetContactTeamSecurityForEmployee, together with _bIsClientTeamMember.
        /// </summary>
        private bool _bClientTeamSecurityOn;
        private bool _bIsClientTeamMember;

        /// <summary>
        /// Empty constructor. Must manually set security permissions.
        /// </summary>
        public DMSecurity()
        {
        }

        /// <summary>
        /// Indicates user has permision to view a file.
        /// </summary>
        public bool CanRead
        {
            get { return _bCanRead; }
            set { _bCanRead = value; }
        }

        /// <summary>
        /// Indicates user has permission to edit a file.
        /// </summary>
        public bool CanEdit
        {
            get { return _bCanEdit; }
            set { _bCanEdit = value; }
        }

        /// <summary>
        /// Indicates user has permission to delete a file.
        /// </summary>
        public bool CanDelete
        {
            get { return _bCanDelete; }
            set { _bCanDelete = value; }
        }

        public bool CreatorCanDeleteIP {
            get { return _bCreatorCanDeleteIP; }
            set { _bCreatorCanDeleteIP = value; }
        }

        /// <summary>
        /// Indicates user has permission to archive a file.
        /// </summary>
        public bool CanArchive
        {
            get { return _bCanArchive; }
            set { _bCanArchive = value; }
        }

        /// <summary>
        /// Indicates user has permission to create a new file.
        /// </summary>
        public bool CanCreate
        {
            get { return _bCanCreate; }
            set { _bCanCreate = value; }
        }

        /// <summary>
        /// Indicates if there is a Team with Publish to Other Clients = Yes, if the user is not a member of this team
        /// then the user is not allowed to publish to Other Clients.
        /// </summary>
        public bool IsContactTeamSecurityOn
        {
            get { return _bClientTeamSecurityOn; }
            set { _bClientTeamSecurityOn = value; }
        }

        /// <summary>
        /// Indicates if the employee is a member of a client team that has the Publish to Other Clients = Yes
        /// </summary>
        public bool IsEmployeeContactTeamMember
        {
            get { return _bIsClientTeamMember; }
            set { _bIsClientTeamMember = value; }
        }

        /// <summary>
        /// Gets the security settings for a FilingCabinet from the database
        /// </summary>
        /// <param name="employeeId">The employee in question</param>
        /// <param name="filingCabinetId">The FilingCabinet being checked</param>
        /// <returns>A DM security that will be the same as the database setting. If the returned security setting is null or
        /// not set will default to no permissions</returns>
        public static DMSecurity GetFilingCabinetSecurityForEmployee(BePrimaryKey employeeId, BePrimaryKey filingCabinetId)
        {
            var security = new DMSecurity();
            // A null key returns no permissions without querying the database.
            if(filingCabinetId.IsNull() || employeeId.IsNull()) return security;

            try
            {
                // Parameters are filled by position, so their order must match the stored
                // procedure's parameter order.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGeEmployeeFCSecurity");
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = filingCabinetId.ToInt();
                // The output parameters are seeded with false. A null or DBNull result leaves the
                // matching flag false.
                parameters[2].Value = false; // @CanView Output Param
                parameters[3].Value = false; // @CanEdit Output Param
                parameters[4].Value = false; // @CanDelete Output Param
                parameters[5].Value = false; // @CanArchive Output Param
                parameters[6].Value = false; // @CanCreate Output Param
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pGeEmployeeFCSecurity", parameters);

                object retVal = parameters[2].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanRead = (bool)retVal;

                retVal = parameters[3].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanEdit = (bool) retVal;

                retVal = parameters[4].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanDelete = (bool) retVal;

                retVal = parameters[5].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanArchive = (bool) retVal;

                retVal = parameters[6].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanCreate = (bool) retVal;
            }
            catch (Exception e)
            {
                // Any failure, not only SQL errors, is logged at debug level and yields whatever
                // flags were already read. Permissions fail closed.
                ValnevikLog.Debug("SqlException DMSecurity.GetFilingCabinetSecurityForEmployee: " + e.Message);
            }

            return security;
        }

        /// <summary>
        /// Gets the security settings for a document from the database
        /// </summary>
        /// <param name="employeeId">The employee in question</param>
        /// <param name="documentId">The Document being checked</param>
        /// <returns>A DM security that will be the same as the database setting. If the returned security setting is null or
        /// not set will default to no permissions</returns>
        public static DMSecurity GetDocumentSecurityForEmployee(BePrimaryKey employeeId, BePrimaryKey documentId)
        {
            var security = new DMSecurity();
            // A null key returns no permissions without querying the database.
            if(employeeId.IsNull() || documentId.IsNull()) return security;

            try
            {
                // Eight positional parameters. Index 7 is the extra CreatorCanDeleteIP output,
                // which the filing cabinet procedure does not have.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGeDocSecurityForEmployee");
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = documentId.ToInt();
                parameters[2].Value = false; // @CanView Output Param
                parameters[3].Value = false; // @CanEdit Output Param
                parameters[4].Value = false; // @CanDelete Output Param
                parameters[5].Value = false; // @CanArchive Output Param
                parameters[6].Value = false; // @CanCreate Output Param
                parameters[7].Value = false; // @CreatorCanDeleteIP Output Param
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pGeDocSecurityForEmployee", parameters);

                // Return value into params
                object retVal = parameters[2].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanRead = (bool)retVal;

                retVal = parameters[3].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanEdit = (bool)retVal;

                retVal = parameters[4].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanDelete = (bool)retVal;

                retVal = parameters[5].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanArchive = (bool)retVal;

                retVal = parameters[6].Value;
                if (retVal != null && retVal != DBNull.Value) security.CanCreate = (bool)retVal;

                retVal = parameters[7].Value;
                if (retVal != null && retVal != DBNull.Value) security.CreatorCanDeleteIP = (bool)retVal;
            }
            catch (Exception e)
            {
                // Any failure is logged and leaves the unread flags false.
                ValnevikLog.Debug("SqlException DMSecurity.GetDocumentSecurityForEmployee: " + e.Message);
            }
            return security;
        }

        /// <summary>
        /// Gets the contact team security settings from the database
        /// </summary>
        /// <param name="employeeId">The employee id for the employee in question</param>
        /// <param name="contactId">The contact id of the contact being checked.</param>
        /// <returns>A DMSecurity object that will be the same as the database setting. If the returned security setting
        /// is null or not set, it will default to no permissions</returns>
        public static DMSecurity GetContactTeamSecurityForEmployee(BePrimaryKey employeeId, BePrimaryKey contactId)
        {
            var security = new DMSecurity();

            // A null key returns security off and not a member.
            if (employeeId.IsNull() || contactId.IsNull()) return security;

            try
            {
                //DM_pGetContactTeamSecurityForEmployee (@nEmployeeId int, @nContactId int, @bIsSecurityOn bit OUTPUT, 
                //                                       @bIsContactTeamMember bit OUTPUT)
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetContactTeamSecurityForEmployee");
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = contactId.ToInt();
                parameters[2].Value = false; // @IsContactTeamSecurityOn Output Param
                parameters[3].Value = false; // @IsEmployeeContactTeamMember Output Param
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pGetContactTeamSecurityForEmployee", parameters);

                // Return value into params
                object retVal = parameters[2].Value;
                if (retVal != null && retVal != DBNull.Value) security.IsContactTeamSecurityOn = (bool)retVal;

                retVal = parameters[3].Value;
                if (retVal != null && retVal != DBNull.Value) security.IsEmployeeContactTeamMember = (bool)retVal;
            }
            catch (Exception e)
            {
                // Any failure is logged and leaves both flags false.
                ValnevikLog.Debug("SqlException DMSecurity.GetContactTeamSecurityForEmployee: " + e.Message);
            }
            return security;
        }

        /// <summary>
        /// Given a task (such as DMTask.DMSetUpApplicationsTab), gets the corresponding security description.
        /// </summary>
        private static string GetTaskName(DMTask task)
        {
            string result = string.Empty;

            switch (task)
            {
                case DMTask.AssignmentDocumentTab:
                    result = "#Assignment #Documents Tab";
                    break;

                case DMTask.ClientDocumentTab:
                    result = "#Client #Documents Tab";
                    break;

                case DMTask.ContactDocumentTab:
                    result = "#Contact #Documents Tab";
                    break;

                case DMTask.SupplierDocumentTab:
                    result = "#Supplier #Documents Tab";
                    break;

                case DMTask.EmployeeDocumentTab:
                    result = "#Employee #Documents Tab";
                    break;

                case DMTask.EmployeeSettingsTab:
                    result = "#Employee #Document Settings Tab";
                    break;

                case DMTask.EmployeeSecurityTab:
                    result = "#Employee #Document Settings Tab #Security Tab";
                    break;

                case DMTask.ChangeDocumentSecurities:
                    result = "#Employee #Change Document Securities";
                    break;

                case DMTask.DocumentManagerSetupMenu:
                    result = "[Maintenance] [Documents] [Document Manager Setup]";
                    break;

                case DMTask.DocumentMigrationMenu:
                    result = "[Maintenance] [Documents] [Document Migration]";
                    break;

                case DMTask.IntranetAdminMenu:
                    result = "[Maintenance] [Documents] [Intranet Administration]";
                    break;

                case DMTask.ContactAuditTrail:
                    result = "#Contact #Audit Trail";
                    break;

                case DMTask.ContactCheckIn:
                    result = "#Contact #Check In";
                    break;

                case DMTask.ContactCheckOut:
                    result = "#Contact #Check Out";
                    break;

                case DMTask.ContactExportDocument:
                    result = "#Contact #Export Document";
                    break;

                case DMTask.ContactFollowUp:
                    result = "#Contact #Follow Up";
                    break;

                case DMTask.ContactImportDocument:
                    result = "#Contact #Import Document";
                    break;

                case DMTask.ContactLinkDocument:
                    result = "#Contact #Link Document";
                    break;

                case DMTask.ContactMakeACopy:
                    result = "#Contact #Make a Copy";
                    break;

                case DMTask.ContactMarkAsSent:
                    result = "#Contact #Mark as Sent";
                    break;

                case DMTask.ContactNewVersion:
                    result = "#Contact #New Version";
                    break;

                case DMTask.ContactPrint:
                    result = "#Contact #Print";
                    break;

                case DMTask.ContactProperties:
                    result = "#Contact #Properties";
                    break;

                case DMTask.ContactSendviaEmail:
                    result = "#Contact #Send via Email";
                    break;

                case DMTask.ContactSetCurrentVersion:
                    result = "#Contact #Set Current Version";
                    break;

                case DMTask.ContactUndoCheckout:
                    result = "#Contact #Undo Checkout";
                    break;

                case DMTask.ContactVersions:
                    result = "#Contact #Versions";
                    break;

                case DMTask.ContactPublishToClientPortal:
                    result = "#Contact #Publish to Portal";
                    break;

                case DMTask.DMSetUpApplicationsTab:
                    result = "#Document Manager Setup#Applications Tab";
                    break;

                case DMTask.DMSetUpAuditTrailSettingsTab:
                    result = "#Document Manager Setup#Audit Trail Settings Tab";
                    break;

                case DMTask.DmSetUpDocumentExtraListsTab:
                    result = "#Document Manager Setup#Document Extra Lists Tab";
                    break;

                case DMTask.DMSetUpDocumentExtraFieldsTab:
                    result = "#Document Manager Setup#Document Extra Fields Tab";
                    break;

                case DMTask.DMSetUpDocumentLocationsTab:
                    result = "#Document Manager Setup#Document Locations Tab";
                    break;

                case DMTask.DMSetUpDocumentTypesTab:
                    result = "#Document Manager Setup#Document Types Tab";
                    break;

                case DMTask.DMSetUpDocumentViewTab:
                    result = "#Document Manager Setup#Extra Fields for Document Views Tab";
                    break;

                case DMTask.DMSetUpEmailSettingsTab:
                    result = "#Document Manager Setup#Email Settings Tab";
                    break;

                case DMTask.DMSetUpEmployeeSettingsTab:
                    result = "#Document Manager Setup#Employee Settings Tab";
                    break;

                case DMTask.DMSetUpFileStoreTab:
                    result = "#Document Manager Setup#Document File Store Tab";
                    break;

                case DMTask.DMSetUpFilingCabinetsTab:
                    result = "#Document Manager Setup#Filing Cabinets Tab";
                    break;

                case DMTask.DMSetUpContactDocumentsDefaultsTab:
                    result = "#Document Manager Setup#Contact Documents Defaults Tab";
                    break;

                case DMTask.MailMergeWizard:
                    result = "[Client] [Mail Merge Wizard]";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Checks the task for the currently logged-in employee. A login id of 0 or less throws.
        /// </summary>
        public static bool HasPermission(DMTask task)
        {
            int empId = Central.Instance.LoginEmpId;
            return HasPermission(task, empId);
        }

        /// <summary>
        /// Perform the actual permission check by calling the stored procedure
        /// </summary>
        /// <param name="task">the task</param>
        /// <param name="empKey">the emp id</param>
        /// <returns>is the employee has permission</returns>
        public static bool HasPermission(DMTask task, BePrimaryKey empKey)
        {
            // The null key is rejected before conversion, so it never reaches the int overload's
            // range check.
            if (empKey == BePrimaryKey.NULL_PRIMARY_KEY)
            {
                throw new ArgumentOutOfRangeException("empKey", VALNEVIK.KM.BO.DMBusiness.Properties.Resources.MSG_InvalidPrimaryKey);
            }

            return HasPermission(task, empKey.ToInt());
        }

        /// <summary>
        /// Perform the actual permission check by calling the stored procedure
        /// </summary>
        /// <param name="task">the task</param>
        /// <param name="empId">the emp id</param>
        /// <returns>is the employee has permission</returns>
        public static bool HasPermission(DMTask task, int empId)
        {
            // Ids of 0 or less are rejected as invalid.
            if (empId <= 0)
            {
                throw new ArgumentOutOfRangeException("empId", VALNEVIK.KM.BO.DMBusiness.Properties.Resources.MSG_InvalidEmployeeId);
            }

            string taskName = GetTaskName(task);

            // Reached only for a task with no entry in GetTaskName.
            if (taskName == string.Empty)
            {
                throw new ApplicationException("Unexpected: missing task name");
            }

            bool isEmployeeLicensedWithModule = false;

            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pCheckTaskPermission");
                parameters[0].Value = taskName;
                parameters[1].Value = empId;
                // Output parameter seeded with DBNull. If it stays DBNull, Convert.ToBoolean
                // yields false.
                parameters[2].Value = DBNull.Value;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pCheckTaskPermission", parameters);
                isEmployeeLicensedWithModule = Convert.ToBoolean(parameters[2].Value);
            }
            catch (DACException e)
            {
                ValnevikLog.Debug("DMSecurity.HasPermission : " + e.Message);
            }

            return isEmployeeLicensedWithModule;
        }

    }
}
