/*
 * Runs a document migration from a progress dialog. On Load it builds one status row per enabled
 * step and posts the static DoMigrate to the form's message loop, which runs each enabled step in
 * turn on the UI thread. The static methods reach the form through _progressForm and the settings
 * through _docMigration, and the constructor sets both. Each step walks database rows, directory
 * trees or an OLE DB table, hands single files to DMDocMigration and reports through ShowStatus,
 * whose Application.DoEvents keeps the dialog painting. Cancel only sets a flag that
 * CheckUserCancel reads between files. At the end the totals, report and history are written, and
 * Close and Report are enabled.
 */
using System;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core.Util;
using System.IO;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using Janus.Windows.GridEX.EditControls;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.Lib.FileStore;
using VALNEVIK.AF.Core.BusinessLogic;
using System.Runtime.InteropServices;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    using VALNEVIK.KM.UI.CommonUI.Common;
    using System.Data.OleDb;

    public partial class MigrateProgressForm : KMBaseForm
    {
        #region Private and Public vars

        /// <summary>
        /// Shared by all static migration methods and used as the lock object in DoMigrate. The
        /// constructor replaces this default instance with the one passed in, so that object's
        /// settings decide which steps run.
        /// </summary>
        static private DMDocMigration _docMigration = new DMDocMigration();

        /// <summary>
        /// Holds one StatusInfo row per enabled step, keyed by step code. SetupStatusInfo fills it,
        /// and ShowStatus updates its Status column before rebuilding the summary label.
        /// </summary>
        private DocMigrateStatusTDSet _dsStatus = new DocMigrateStatusTDSet();
        /// <summary>
        /// The constructor sets this to the newest instance. Every static method writes progress
        /// and reads the cancel flags through it, so if two forms exist, the static code talks only
        /// to the last one created.
        /// </summary>
        public static MigrateProgressForm _progressForm = null;

        /// <summary>
        /// Text describing the chosen migration setup. DoMigrate writes it into the history entry
        /// at the start and into the report's setup section at the end; if it is never set, both
        /// get an empty string.
        /// </summary>
        private string _sDocMigrationConfirmationText   = string.Empty;

        /// <summary>
        /// Set by the Cancel button. CheckUserCancel asks for confirmation and clears it again if
        /// the user answers No.
        /// </summary>
        public bool _bCanceled = false;
        /// <summary>
        /// Set once the user confirms cancellation. From then on CheckUserCancel returns true, and
        /// each step stops and reports Cancelled.
        /// </summary>
        public bool _bTerminedByUser = false;
        /// <summary>
        /// DoMigrate sets this after all steps return, whether or not the user cancelled.
        /// ShowStatus shows the completion note only when no termination is flagged.
        /// </summary>
        public bool _bMigrationCompleted = false;

        /// <summary>
        /// Static delegate to DoMigrate, posted with BeginInvoke from the Load handler.
        /// </summary>
        static System.Windows.Forms.MethodInvoker _invokeMigration = new System.Windows.Forms.MethodInvoker(DoMigrate);

        #endregion

        #region Constructors

        /// <summary>
        /// Takes the migration settings object that the static migration code uses and registers
        /// this form as the one that code reports to.
        /// </summary>
        public MigrateProgressForm(DMDocMigration docMigration)
        {
            InitializeComponent();

            _docMigration = docMigration;
            _progressForm = this;

            // Report stays hidden until EnableButtonsAfterFinish. It sits in the same bottom-right
            // spot as Cancel and appears when Cancel is hidden.
            btnViewReport.Visible = false;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Get and Set Property for IsTerminedByUser
        /// </summary>
        public bool IsTerminedByUser
        {
            get { return _bTerminedByUser; }
            set { _bTerminedByUser = value; }
        }

        /// <summary>
        /// Current text of the step summary label, as built by RefreshMigrationStepsSummaryText,
        /// with one line per step.
        /// </summary>
        public string MigrationStepStatusText
        {
            get
            {
                return lbMigrationSteps.Text;
            }
        }

        public string DocMigrationConfirmationText
        {
            get { return _sDocMigrationConfirmationText; }
            set
            {
                _sDocMigrationConfirmationText = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one row per enabled step, in the same order DoMigrate runs them, and numbers only
        /// the enabled ones. For example, with assignments off and both file stores on, the rows
        /// read Step 1 for Clients and Step 2 for Contacts. The step codes must match the codes
        /// ShowStatus looks up. The AO step has no row of its own; its progress goes through the
        /// Client_FS row if that row exists.
        /// </summary>
        private void SetupStatusInfo()
        {
            int iStep = 1;

            if (_docMigration.IsMigrate_VPM_Assignments_Doc)
            {
                DocMigrateStatusTDSet.StatusInfoRow newStatus;
                newStatus = _dsStatus.StatusInfo.NewStatusInfoRow();

                newStatus.StepCode = "Assignment";
                newStatus.StepText = string.Format("Step {0} : Migrate documents in Assignment", iStep);
                newStatus.Status = "Not Started";

                _dsStatus.StatusInfo.AddStatusInfoRow(newStatus);

                iStep++;
            }

            if (_docMigration.IsMigrate_Clients_Doc)
            {
                DocMigrateStatusTDSet.StatusInfoRow newStatus;
                newStatus = _dsStatus.StatusInfo.NewStatusInfoRow();

                newStatus.StepCode = "Client_FS";
                newStatus.StepText = string.Format("Step {0} : Migrate documents in Clients File Store", iStep);
                newStatus.Status = "Not Started";

                _dsStatus.StatusInfo.AddStatusInfoRow(newStatus);
                iStep++;
            }

            if (_docMigration.IsMigrate_Contacts_Doc)
            {
                DocMigrateStatusTDSet.StatusInfoRow newStatus;
                newStatus = _dsStatus.StatusInfo.NewStatusInfoRow();

                newStatus.StepCode = "Contact_FS";
                newStatus.StepText = string.Format("Step {0} : Migrate documents in Contacts File Store", iStep);
                newStatus.Status = "Not Started";

                _dsStatus.StatusInfo.AddStatusInfoRow(newStatus);
                iStep++;
            }

            // The database step is added only in VPM mode, which matches the condition DoMigrate
            // uses to run it.
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                DocMigrateStatusTDSet.StatusInfoRow newStatus;
                newStatus = _dsStatus.StatusInfo.NewStatusInfoRow();

                newStatus.StepCode = "Central Contact";
                newStatus.StepText = string.Format("Step {0} : Migrate documents in database", iStep);
                newStatus.Status = "Not Started";

                _dsStatus.StatusInfo.AddStatusInfoRow(newStatus);

                iStep++;
            }

            // Shows every step as Not Started before migration begins.
            RefreshMigrationStepsSummaryText();
        }

        /// <summary>
        /// Rebuilds the label from scratch on each call, one line per row in table order, each
        /// formatted as the step text, a dash and the status.
        /// </summary>
        public void RefreshMigrationStepsSummaryText()
        {
            lbMigrationSteps.Text = string.Empty;

            foreach (DocMigrateStatusTDSet.StatusInfoRow stepRow in _dsStatus.StatusInfo)
            {
                lbMigrationSteps.Text += string.Format("{0} - {1}\n", stepRow.StepText, stepRow.Status);
            }
        }

        /// <summary>
        /// Builds the step rows and keeps Close disabled until the run ends. It then posts
        /// DoMigrate to this form's message queue, so DoMigrate runs on the UI thread after Load
        /// returns rather than inside the Load event.
        /// </summary>
        private void MigrateProgressForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetupStatusInfo();
                btnClose.Enabled = false;

                BeginInvoke(_invokeMigration);
            }
            catch (Exception exp)
            {
                // Only errors from building the step rows or posting the call reach this catch;
                // errors during migration are handled inside DoMigrate.
                DMMessageBox.ShowErrorMessage(exp.Message);
            }
        }

        /// <summary>
        /// True while a Cancel click is pending and not yet confirmed or declined.
        /// </summary>
        public bool IsCancelled()
        {
            return _bCanceled;
        }

        /// <summary>
        /// Forwards to the migration object's report, so the static methods can log through the
        /// form.
        /// </summary>
        public void WriteMigrationReport(string sMsg)
        {
            _docMigration.WriteMigrationReport(sMsg);
        }

        /// <summary>
        /// First pumps pending window messages, so the dialog repaints and a Cancel click can be
        /// handled while migration holds the UI thread. It then copies the StatusInfo values onto
        /// the labels and the step rows.
        /// </summary>
        public void ShowStatus(StatusInfo info)
        {
            Application.DoEvents();

            // Document
            lbDocName.Text = info.DocName;

            // Time
            TimeSpan elapsedTime = DateTime.Now - info.StartTime;
            // Days are printed only when non-zero. For 0 days, 1 hour, 5 minutes and 7 seconds,
            // the label reads 'Time Executed: 1 h: 5 m :7 s'.
            string sTimeSpanResult = string.Format("{0}{1} h: {2} m :{3} s", elapsedTime.Days == 0? string.Empty : elapsedTime.Days.ToString(), elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
            lbTime.Text = string.Format("Time Executed: {0}", sTimeSpanResult.Trim());

            // Status Info
            lbDocFail.Text = info.NumDocFailed.ToString();
            lbDocSuccess.Text = info.NumDocSucess.ToString();

            // Termination takes priority. After a confirmed cancel, the final call still shows the
            // terminated note, even though DoMigrate also sets the completed flag.
            if (_bTerminedByUser)
            {
                lbSpecialNote.Text = "The document migration is terminated by the user!";
            }
            else if (_bMigrationCompleted)
            {
                lbSpecialNote.Text = "The document migration is complete!";
                // Replaces the last document name shown once the run has finished without a
                // cancel.
                lbDocName.Text = "All Complete !";
            }
            else
                lbSpecialNote.Text = string.Empty;

            // Status Details
            DocMigrateStatusTDSet.StatusInfoRow row;

            // Assignment
            row = _dsStatus.GetStatusRow("Assignment");
            // A row exists only if SetupStatusInfo added that step, so disabled steps are skipped
            // here.
            if (row != null)
            {
                row.Status = info.Assignment_Status;
            }

            // Client
            row = _dsStatus.GetStatusRow("Client_FS");
            if (row != null)
            {
                row.Status = info.Client_Status;
            }

            // Contacts
            row = _dsStatus.GetStatusRow("Contact_FS");
            if (row != null)
            {
                row.Status = info.Contact_Status;
            }

            // Central Contact
            row = _dsStatus.GetStatusRow("Central Contact");
            if (row != null)
            {
                row.Status = info.CentralDBDoc_Status;
            }

            // Commits the status edits so the table holds no pending changes; the label is then
            // rebuilt from the updated rows.
            _dsStatus.AcceptChanges();

            RefreshMigrationStepsSummaryText();
        }

        /// <summary>
        /// Counts only Success and Error; any other result, such as AlreadyMigrated, leaves both
        /// counters unchanged. These running counts are for display only, because DoMigrate
        /// overwrites them at the end with the totals from the migration object.
        /// </summary>
        static public void UpdateMigrationStatistic(DMDocMigration.MigrationResult result, StatusInfo statusInfo)
        {
            switch (result)
            {
                case DMDocMigration.MigrationResult.Success:
                    statusInfo.NumDocSucess++;
                    break;
 
                case DMDocMigration.MigrationResult.Error:
                    statusInfo.NumDocFailed++;
                    break;
            }
        }

        #region DoMigrate

        /// <summary>
        /// Called once at the end of DoMigrate. It hides Cancel, enables Close and shows Report in
        /// the space Cancel occupied.
        /// </summary>
        public void EnableButtonsAfterFinish()
        {
            Application.DoEvents();

            btnCancel.Visible = false;
            btnClose.Enabled = true;
            btnViewReport.Visible = true;
        }

        /// <summary>
        /// Runs on the UI thread after Load posts it. The history row is added with status Started
        /// before any step runs, and is updated through the same MigratedTime key at the end. File
        /// store error popups are off for the whole run and are turned back on after the try block,
        /// so they return even after an exception caught here.
        /// </summary>
        static public void DoMigrate()
        {
            // Holds the migration object's monitor for the whole run, through the final message
            // box. The lock is reentrant for the same thread.
            lock (_docMigration)
            {
                String strMsg = string.Empty;

                // A fresh StatusInfo starts every step at Not Started and both counters at zero.
                // StartTime is reset here, so elapsed time counts from this point.
                StatusInfo statusInfo = new StatusInfo();
                statusInfo.StartTime = DateTime.Now;
                _progressForm.ShowStatus(statusInfo);

                // File store error popups stay off while the steps run; failures reach the report
                // through the step methods' logging.
                FileStoreManager.GetInstance().ShowErrorMessageEnabled = false;

                try
                {
                    _progressForm.WriteMigrationReport("******************************************");
                    // The header carries the start date and time in day/month/year and 24-hour
                    // format.
                    strMsg = string.Format("***** Migration document(s) to Document Manager\n***** Date : {0}, Time : {1}", statusInfo.StartTime.ToString("dd/MM/yyyy"), statusInfo.StartTime.ToString("HH:mm:ss"));
                    _progressForm.WriteMigrationReport(strMsg);
                    _progressForm.WriteMigrationReport("******************************************\n\n");

                    DocMigrationHistoryTDSet.AddHistory(_docMigration.MigratedTime,
                        MigrateProgressForm._progressForm.DocMigrationConfirmationText,
                        "Started",
                        0, 0, string.Empty);

                    // Steps run in the same order as the rows built by SetupStatusInfo. Each step
                    // checks for cancellation on entry, so after a confirmed cancel the later
                    // steps return at once. A step's return value is not used here.
                    if (_docMigration.IsMigrate_VPM_Assignments_Doc)
                    {
                        DoMigrateVPMAssignmentDoc(statusInfo);
                    }
                    if (_docMigration.IsMigrate_Clients_Doc)
                    {
                        DoMigrateClientsDoc_FileStore(statusInfo);
                    }
                    if (_docMigration.IsMigrate_Contacts_Doc)
                    {
                        DoMigrateContactsDoc_FileStore(statusInfo);
                    }
                    if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                    {
                        DoMigrateDoc_CentralDatabase(statusInfo);
                    }

                    // The AO step runs only in AO mode and the database step only in VPM mode, so
                    // at most one of the two runs.
                    if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                    {
                        DoMigrateAODoc(statusInfo);
                    }
                }
                catch (Exception exp)
                {
                    // An exception that escapes a step ends all remaining steps. It is logged and
                    // shown, and the summary below still runs.
                    _progressForm.WriteMigrationReport("Migration error : " + exp.Message);
                    DMMessageBox.ShowErrorMessage("Migration error : " + exp.Message);
                }


                FileStoreManager.GetInstance().ShowErrorMessageEnabled = true;

                // Set before the final ShowStatus, so the completion note appears unless the user
                // terminated the run.
                _progressForm._bMigrationCompleted = true;

                // The report footer says terminated or completed, depending on whether a cancel
                // was confirmed.
                if (_progressForm.IsTerminedByUser)
                    _progressForm.WriteMigrationReport("***** THE MIGRATION IS TERMINATED BY THE USER ******");
                else
                    _progressForm.WriteMigrationReport("***** THE MIGRATION IS COMPLETED ******");

                _progressForm.WriteMigrationReport("");

                DateTime endTime = DateTime.Now;
                int nCount = 0;
                int nError = 0;
                // The totals that are reported and stored come from the migration object, not from
                // the counters built up in statusInfo during the run.
                _docMigration.GetMigrationStatistic(ref nCount, ref nError);
 
                statusInfo.NumDocSucess = nCount;
                statusInfo.NumDocFailed = nError;

                _docMigration.NumOfDocMigratedSuccess = nCount;
                _docMigration.NumOfDocMigratedFail    = nError;

                _progressForm.WriteMigrationReport(string.Format("\n No of file migrated - Success = {0}, Fail = {1}.\n", nCount, nError));
                _progressForm.ShowStatus(statusInfo);

                // endTime is taken before the summary lines are written. For example, a run of
                // 3725 seconds reports 0 days, 1 hrs : 2 mins : 5 sec.
                TimeSpan timeSpan = endTime - statusInfo.StartTime;
                _progressForm.WriteMigrationReport("\n*******************************************************");
                _progressForm.WriteMigrationReport(string.Format("**** Total executed time : {0} days, {1} hrs : {2} mins : {3} sec", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds));
                // TotalSeconds is fractional, so this line can show decimals.
                _progressForm.WriteMigrationReport(string.Format("**** Total executed time in seconds : {0} seconds", timeSpan.TotalSeconds));
                _progressForm.WriteMigrationReport("\n*******************************************************");

                _progressForm.WriteMigrationReport("**** Document Migration Setup      *************\n");
                _progressForm.WriteMigrationReport(_progressForm.DocMigrationConfirmationText);
                _progressForm.WriteMigrationReport("\n*******************************************************");

                string sStatus = _progressForm.IsTerminedByUser ? "Termined by User" : "Finished";
                string sTimeResult = string.Format("Total executed time : {0} days, {1} hrs : {2} mins : {3} sec", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                // Updates the history row added at the start, found by MigratedTime, with the
                // final state, the counts and the time text.
                DocMigrationHistoryTDSet.UpdateHistory(_docMigration.MigratedTime, sStatus, nCount, nError, sTimeResult);

                strMsg = "Migration is done.\n\nPress 'Close' button to exit the tool.\nPress 'Report' to generate and view Migration report.";
                // The modal message blocks until the user dismisses it; only then are Close and
                // Report enabled.
                DMMessageBox.ShowMessage(strMsg);
                _progressForm.EnableButtonsAfterFinish();
            }
        }
        #endregion

        #region methods common to doing migration
        /// <summary>
        /// Returns true only once termination has already been confirmed. When a Cancel click is
        /// pending, it asks the user. Yes marks the run terminated but still returns false on this
        /// call, so the caller carries on until its next check. No clears the request, and
        /// migration continues.
        /// </summary>
        static public bool CheckUserCancel()
        {
            bool bUserCancel = false;

            if (_progressForm.IsTerminedByUser)
            {
                bUserCancel = true;
            }
            else if (_progressForm.IsCancelled())
            {
                if (DMMessageBox.ShowYesNoMessage("Are you sure to cancel the document migration?") == DialogResult.Yes)
                {
                    DMMessageBox.ShowMessage("The migration is terminalted by the user");
                    _progressForm.IsTerminedByUser = true;
                }
                else
                   _progressForm._bCanceled = false;
            }
            
            return bUserCancel;
        }
        #endregion

        #region Methods to migrate AO Documents

        /// <summary>
        /// Migrates AO client documents by reading ClientID and DocPath from every row of the AO
        /// client table and walking each DocPath tree. It returns false only when the table file is
        /// missing or cannot be opened or read, after setting Client_Status to FAIL. A cancel on
        /// entry returns true with no status change.
        /// </summary>
        static public bool DoMigrateAODoc(StatusInfo statusInfo)
        {
            if (CheckUserCancel())
                return true;

            statusInfo.Client_Status = "In Progress";
            _progressForm.ShowStatus(statusInfo);

            // AOClientTable is a file path; it is checked with File.Exists before being used as
            // the OLE DB data source.
            if (!File.Exists(_docMigration.AOClientTable))
            {
                _progressForm.WriteMigrationReport(string.Format("AO Client Table: '{0}' does not exist. So AO migration will NOT be done.", _docMigration.AOClientTable));
                statusInfo.Client_Status = "FAIL";
                _progressForm.ShowStatus(statusInfo);
                return false;
            }

            // Create db connection
            OleDbConnectionStringBuilder connBuilder = new OleDbConnectionStringBuilder();
            // The builder formats the provider and the table path into a connection string.
            connBuilder.Provider = "VFPOLEDB.1";
            connBuilder.DataSource = _docMigration.AOClientTable;
            string strConnection = connBuilder.ConnectionString;
            // Only the first two columns are read below, by position: 0 is ClientID and 1 is
            // DocPath.
            string cmdText = "SELECT ClientID, DocPath FROM clients";
            OleDbConnection conn = null;
            OleDbDataReader clientReader = null;

            try
            {
                conn = new OleDbConnection(strConnection);
                OleDbCommand cmd = new OleDbCommand(cmdText, conn);
                conn.Open();
                clientReader = cmd.ExecuteReader();
            }
            catch (Exception exp)
            {
                // Open and ExecuteReader failures end the step with FAIL before any row is read.
                _progressForm.WriteMigrationReport(string.Format("Fail to open/read AO Client Table: '{0}'. Reason: {1}.", _docMigration.AOClientTable, exp.Message));
                statusInfo.Client_Status = "FAIL";
                _progressForm.ShowStatus(statusInfo);

                return false;
            }         

            // loop thru every row
            try
            {
                _progressForm.WriteMigrationReport(string.Format("***** Processing records on AO Client table : {0}", _docMigration.AOClientTable));

                // Any exception inside the loop, for example from GetString on a null column, ends
                // the loop for all remaining rows. The finally block then closes the reader and
                // the connection.
                while (clientReader.Read())
                {
                    if (CheckUserCancel())
                    {
                        break;
                    }

                    // Level 0 marks the client's DocPath root, where DoMigrateAOClientDoc looks up
                    // the contact.
                    int nDirLevel = 0;
                    string sClientID = clientReader.GetString(0);
                    string sDocPath = clientReader.GetString(1);

                    // Blank paths are logged and skipped; they are not counted as failures.
                    if (sDocPath.Trim().Length == 0)
                    {
                        _progressForm.WriteMigrationReport(string.Format("ClientID: {0} has blank DocPath.", sClientID));
                        continue;
                    }

                    // FullName turns the stored path into an absolute path before the walk.
                    DirectoryInfo dirDocPath = new DirectoryInfo(sDocPath);
                    // Each client starts from fresh info that carries only the default client
                    // filing cabinet.
                    DMDocMigration.FileStoreDocInfo fsParentInfo = new DMDocMigration.FileStoreDocInfo();
                    fsParentInfo.fcKey = _docMigration.DefaultClientFilingCabinet;
                    
                    // pass the clientID and docPath to DoMigrateAOClientDoc
                    DoMigrateAOClientDoc(sClientID, dirDocPath.FullName, fsParentInfo, nDirLevel, statusInfo);
                }
            }
            catch (Exception exp)
            {
                _progressForm.WriteMigrationReport("Migration error in DoMigrateAODoc: " + exp.Message);
            }
            finally
            {
                if (clientReader != null)
                    clientReader.Close();
                if (conn != null)
                    conn.Close();
            }
            
            // Done is reported even when rows failed; only a confirmed cancel gives Cancelled.
            statusInfo.Client_Status = _progressForm.IsTerminedByUser ? "Cancelled" : "Done";
            _progressForm.ShowStatus(statusInfo);

            return true;
        }

        // single AO Document row
        static public void DoMigrateAOClientDoc(string clientID, string sFileName, DMDocMigration.FileStoreDocInfo fsParentDocInfo, int nDirLevel, StatusInfo statusInfo)
        {
            // Recursive walk for one AO client. A directory passes the info returned by MakeACopy,
            // updated for that folder, to its files and subdirectories at nDirLevel + 1. A file is
            // migrated with the info of the directory that holds it. Exceptions are caught per
            // call, so a failing file or folder is logged and its siblings continue.
            ErrorCollection errorCollection = new ErrorCollection();

            if (CheckUserCancel())
            {
                return;
            }            

            // An empty path ends this branch silently.
            if (sFileName == string.Empty)
            {
                return;
            }
            
            try
            {
                if (Directory.Exists(sFileName))
                {
                    DirectoryInfo dir = new DirectoryInfo(sFileName);
                    DMDocMigration.FileStoreDocInfo docInfo = fsParentDocInfo.MakeACopy();

                    string sCurDirForDMSetup = dir.Name;
                    // directly from the root to get the contactId
                    if (nDirLevel == 0)
                    {
                        // At the root, level 0, the contact comes from the client code, not the
                        // folder name. A failed lookup is flagged on docInfo and logged, and the
                        // walk goes on with that flag passed down.
                        docInfo.contactId = CentralClient.GetContactIdByClientCode(clientID);
                        // not match client code 
                        if (docInfo.contactId.IsNull())
                        {
                            docInfo.IsClientCodeNotMatched = true;
                            _progressForm.WriteMigrationReport(string.Format("Error: {0} ClientID: {1} is invalid.", DMDocMigration.MERROR_CLIENT_CODE_NOT_FOUND, clientID));
                        }
                    }
                    else if (nDirLevel <= _docMigration.DataMigrationSetup.MaxDirLevel_Client)
                    {
                        // Levels 1 to MaxDirLevel_Client feed the folder name into the setup info;
                        // deeper folders keep what they inherited. Example: with
                        // MaxDirLevel_Client set to 1 and a DocPath holding folder Tax, inside it
                        // Letters, inside it f.pdf, Tax at level 1 updates the info, Letters at
                        // level 2 does not, and f.pdf is migrated with the info from Letters.
                        _docMigration.UpdateClientSetupDirInfo(docInfo, nDirLevel, sCurDirForDMSetup);
                    }

                    // Files are handled before subdirectories, each at level + 1. The file branch
                    // does not use the level passed with a file.
                    FileInfo[] fileInfoArr = dir.GetFiles();
                    foreach (FileInfo file in fileInfoArr)
                    {
                        DoMigrateAOClientDoc(clientID, file.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }

                    DirectoryInfo[] dirArr = dir.GetDirectories();
                    foreach (DirectoryInfo dirInfo in dirArr)
                    {
                        DoMigrateAOClientDoc(clientID, dirInfo.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }
                }
                else
                {
                    statusInfo.DocName = sFileName;
                    _progressForm.ShowStatus(statusInfo);

                    // Migration uses fsParentDocInfo, which is the info built for the folder that
                    // contains the file.
                    DMDocMigration.MigrationResult result = _docMigration.MigrateClientFSDoc(sFileName, fsParentDocInfo, errorCollection);

                    if (result == DMDocMigration.MigrationResult.Error)
                    {
                        // Every Error result is logged with the MERROR_FILE_NOT_FOUND code.
                        // AlreadyMigrated is logged but, like other non-error results, is not
                        // counted.
                        _progressForm.WriteMigrationReport(string.Format("Error: {0} ClientID: {1} has invalid DocPath: {2}", DMDocMigration.MERROR_FILE_NOT_FOUND, clientID, sFileName));
                    }
                    else if (result == DMDocMigration.MigrationResult.AlreadyMigrated)
                    {
                        _progressForm.WriteMigrationReport(string.Format("ClientID: {0} File: {1} is already migrated.", clientID, sFileName));
                    }
                    
                    UpdateMigrationStatistic(result, statusInfo);

                    _progressForm.ShowStatus(statusInfo);
                }
            }
            catch (Exception exp)
            {
                _progressForm.WriteMigrationReport("Migration error in DoMigrateAOClientDoc: " + exp.Message);
            }
        }
        #endregion

        #region methods to do VPM Assignment Migration

        /// <summary>
        /// Migrates assignment documents. It loads the rows from the database, stops between rows
        /// on a confirmed cancel and returns true on every path. Assignment_Status ends as Done or
        /// Cancelled.
        /// </summary>
        static public bool DoMigrateVPMAssignmentDoc(StatusInfo statusInfo)
        {
            if (CheckUserCancel())
                return true;

            statusInfo.Assignment_Status = "In Progress";
            _progressForm.ShowStatus(statusInfo);

            DocMigrateAssignmentDocTDSetSet docSet = DocMigrateAssignmentDocTDSetSet.GetDocuments();

            foreach (DocMigrateAssignmentDocTDSetSet.DocumentsRow docRow in docSet.Documents)
            {
                if (CheckUserCancel())
                {
                    break;
                }

                DoMigrateVPMAssignmentDocRow(docRow, statusInfo);
            }

            statusInfo.Assignment_Status = _progressForm.IsTerminedByUser ? "Cancelled" : "Done";
            _progressForm.ShowStatus(statusInfo);

            return true;
        }

        /// <summary>
        /// Migrates one assignment row. When FileName is a directory, the same row object is reused
        /// for each entry: FileName is overwritten with each file's or subdirectory's full path and
        /// the method recurses, so MigrateAssignmentDoc sees the row carrying the current file's
        /// path. After the walk, the row's FileName holds the last path visited, not the original
        /// directory.
        /// </summary>
        static public void DoMigrateVPMAssignmentDocRow(DocMigrateAssignmentDocTDSetSet.DocumentsRow docRow, StatusInfo statusInfo)
        {
            ErrorCollection errorCollection = new ErrorCollection();

            if (CheckUserCancel())
            {
                return;
            }

            try
            {
                string sFileName = docRow.FileName;

                // Rows with an empty file name are skipped and not counted.
                if (sFileName != string.Empty)
                {
                    if (Directory.Exists(sFileName))
                    {
                        DirectoryInfo dir = new DirectoryInfo(sFileName);

                        FileInfo[] fileInfoArr = dir.GetFiles();
                        foreach (FileInfo file in fileInfoArr)
                        {
                            docRow.FileName = file.FullName;
                            DoMigrateVPMAssignmentDocRow(docRow, statusInfo);
                        }

                        DirectoryInfo[] dirArr = dir.GetDirectories();
                        foreach (DirectoryInfo dirInfo in dirArr)
                        {
                            docRow.FileName = dirInfo.FullName;
                            DoMigrateVPMAssignmentDocRow(docRow, statusInfo);
                        }
                    }
                    else
                    {
                        statusInfo.DocName = docRow.FileName;
                        _progressForm.ShowStatus(statusInfo);
                        // The migration object receives the row itself, with its current FileName.
                        DMDocMigration.MigrationResult result = _docMigration.MigrateAssignmentDoc(docRow, errorCollection);
                        UpdateMigrationStatistic(result, statusInfo);
                        _progressForm.ShowStatus(statusInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged per call, so one failing entry does not stop its siblings or
                // the outer loop over rows.
                _progressForm.WriteMigrationReport("Migration error in DoMigrateVPMAssignmentDocRow: " + exp.Message);
            }
        }
        #endregion

        #region methods to do migration from Central Database 
        /// <summary>
        /// Follows the same pattern as the assignment step, over central database document rows,
        /// with IsMigratedClosedContacts passed to GetDocuments. Only VPM mode reaches this step.
        /// </summary>
        static public bool DoMigrateDoc_CentralDatabase(StatusInfo statusInfo)
        {
            if (CheckUserCancel())
                return true;

            statusInfo.CentralDBDoc_Status = "In Progress";
            _progressForm.ShowStatus(statusInfo);

            DocMigrateCentralDBDocTDSet docSet = DocMigrateCentralDBDocTDSet.GetDocuments(_docMigration.IsMigratedClosedContacts);

            foreach (DocMigrateCentralDBDocTDSet.DocumentsRow docRow in docSet.Documents)
            {
                if (CheckUserCancel())
                {
                    break;
                }

                DoMigrateCentralDocRow(docRow, statusInfo);
            }

            statusInfo.CentralDBDoc_Status = _progressForm.IsTerminedByUser ? "Cancelled" : "Done";
            _progressForm.ShowStatus(statusInfo);

            return true;
        }

        /// <summary>
        /// Recursive walk that reuses the row the same way DoMigrateVPMAssignmentDocRow does. A
        /// directory rewrites FileName for each file and subdirectory, and a file is handed to
        /// MigrateCentralDBDoc together with the row.
        /// </summary>
        static public void DoMigrateCentralDocRow(DocMigrateCentralDBDocTDSet.DocumentsRow docRow, StatusInfo statusInfo)
        {
            ErrorCollection errorCollection = new ErrorCollection();

            if (CheckUserCancel())
            {
                return;
            }

            try
            {
                string sFileName = docRow.FileName;
                if (sFileName != string.Empty)
                {
                    if (Directory.Exists(sFileName))
                    {
                        DirectoryInfo dir = new DirectoryInfo(sFileName);

                        FileInfo[] fileInfoArr = dir.GetFiles();
                        foreach (FileInfo file in fileInfoArr)
                        {
                            docRow.FileName = file.FullName;
                            DoMigrateCentralDocRow(docRow, statusInfo);
                        }

                        DirectoryInfo[] dirArr = dir.GetDirectories();
                        foreach (DirectoryInfo dirInfo in dirArr)
                        {
                            docRow.FileName = dirInfo.FullName;
                            DoMigrateCentralDocRow(docRow, statusInfo);
                        }
                    }
                    else
                    {
                        statusInfo.DocName = docRow.FileName;
                        _progressForm.ShowStatus(statusInfo);
                        DMDocMigration.MigrationResult result = _docMigration.MigrateCentralDBDoc(docRow, errorCollection);
                        UpdateMigrationStatistic(result, statusInfo);
                        _progressForm.ShowStatus(statusInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                _progressForm.WriteMigrationReport("Migration error in DoMigrateCentralDocRow: " + exp.Message);
            }
        }
        #endregion
        #region methods to do Client File Store Migration
        /// <summary>
        /// Walks the client file store. Each direct subdirectory of the start location becomes a
        /// level-1 tree with fresh info holding the default client filing cabinet. Only
        /// subdirectories are visited, so files lying directly in the start location are not
        /// migrated. A missing start location is logged, marked FAIL and returns false.
        /// </summary>
        static public bool DoMigrateClientsDoc_FileStore(StatusInfo statusInfo)
        {
            if (CheckUserCancel())
                return true;

            statusInfo.Client_Status = "In Progress";
            _progressForm.ShowStatus(statusInfo);
            
            if (!Directory.Exists(_docMigration.DocumentStartUpLocation_Client))
            {
                _progressForm.WriteMigrationReport(string.Format("Document Start location '{0}' does not exist. So Clients file store migration will NOT be done", _docMigration.DocumentStartUpLocation_Client));
                statusInfo.Client_Status = "FAIL";
                _progressForm.ShowStatus(statusInfo);
                return false;
            }

            // Top folders start at level 1, unlike AO roots at level 0. They therefore go through
            // the setup update in DoMigrateClientsDoc instead of a contact lookup.
            int nDirLevel = 1;
            DirectoryInfo dirStart = new DirectoryInfo(_docMigration.DocumentStartUpLocation_Client);
            DirectoryInfo[] dirArr = dirStart.GetDirectories();

            foreach (DirectoryInfo dir in dirArr)
            {
                if (CheckUserCancel())
                {
                    break;
                }

                DMDocMigration.FileStoreDocInfo fsParentInfo = new DMDocMigration.FileStoreDocInfo();
                fsParentInfo.fcKey = _docMigration.DefaultClientFilingCabinet;
                DoMigrateClientsDoc(dir.FullName, fsParentInfo, nDirLevel, statusInfo);
            }

            statusInfo.Client_Status = _progressForm.IsTerminedByUser ? "Cancelled" : "Done";
            _progressForm.ShowStatus(statusInfo);

            return true;
        }

        /// <summary>
        /// Recursive walk of one client folder. A directory copies its parent's info and updates it
        /// from the folder name, and a file is migrated with its containing folder's info.
        /// Exceptions are logged per call.
        /// </summary>
        static public void DoMigrateClientsDoc(string sFileName, DMDocMigration.FileStoreDocInfo fsParentDocInfo, int nDirLevel, StatusInfo statusInfo)
        {
            ErrorCollection errorCollection = new ErrorCollection();

            if (CheckUserCancel())
            {
                return;
            }            

            if (sFileName == string.Empty)
            {
                return;
            }

            try
            {
                if (Directory.Exists(sFileName))
                {
                    DirectoryInfo dir = new DirectoryInfo(sFileName);
                    DMDocMigration.FileStoreDocInfo docInfo = fsParentDocInfo.MakeACopy();

                    string sCurDirForDMSetup = dir.Name;
                    // auto create 
                
                    if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView && _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                    {
                        // In VPM mode with directory view, every level updates the setup info
                        // regardless of depth; otherwise only levels up to MaxDirLevel_Client do.
                        // For example, with a maximum of 2, folders at levels 1 and 2 update it,
                        // and a level-3 folder passes the level-2 info on unchanged.
                        _docMigration.UpdateClientSetupDirInfo(docInfo, nDirLevel, sCurDirForDMSetup);
                    }
                    // manual
                    else if (nDirLevel <= _docMigration.DataMigrationSetup.MaxDirLevel_Client)
                    {
                        _docMigration.UpdateClientSetupDirInfo(docInfo, nDirLevel, sCurDirForDMSetup);
                    }
                    

                    // Files come first, then subdirectories, all one level deeper.
                    FileInfo[] fileInfoArr = dir.GetFiles();
                    foreach (FileInfo file in fileInfoArr)
                    {
                        DoMigrateClientsDoc(file.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }

                    DirectoryInfo[] dirArr = dir.GetDirectories();
                    foreach (DirectoryInfo dirInfo in dirArr)
                    {
                        DoMigrateClientsDoc(dirInfo.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }
                }
                else
                {
                    statusInfo.DocName = sFileName;
                    _progressForm.ShowStatus(statusInfo);
                    DMDocMigration.MigrationResult result = _docMigration.MigrateClientFSDoc(sFileName, fsParentDocInfo, errorCollection);
                    UpdateMigrationStatistic(result, statusInfo);
                    _progressForm.ShowStatus(statusInfo);
                }
            }
            catch (Exception exp)
            {
                _progressForm.WriteMigrationReport("Migration error in DoMigrateClientsDoc: " + exp.Message);
            }
        }
        #endregion

        #region methods to do Contact File Store Migration
        /// <summary>
        /// Contact file store counterpart of DoMigrateClientsDoc_FileStore. It uses the contact
        /// start location, the default contact filing cabinet and Contact_Status.
        /// </summary>
        static public bool DoMigrateContactsDoc_FileStore(StatusInfo statusInfo)
        {
            if (CheckUserCancel())
                return true;

            statusInfo.Contact_Status = "In Progress";
            _progressForm.ShowStatus(statusInfo);

            if (!Directory.Exists(_docMigration.DocumentStartUpLocation_Contact))
            {
                _progressForm.WriteMigrationReport(string.Format("Document Start location '{0}' does not exist. So Contacts file store migration will NOT be done", _docMigration.DocumentStartUpLocation_Contact));
                statusInfo.Contact_Status = "FAIL";
                _progressForm.ShowStatus(statusInfo);
                return false;
            }

            int nDirLevel = 1;
            DirectoryInfo dirStart = new DirectoryInfo(_docMigration.DocumentStartUpLocation_Contact);
            DirectoryInfo[] dirArr = dirStart.GetDirectories();

            foreach (DirectoryInfo dir in dirArr)
            {
                if (CheckUserCancel())
                {
                    break;
                }
                DMDocMigration.FileStoreDocInfo fsParentInfo = new DMDocMigration.FileStoreDocInfo();
                fsParentInfo.fcKey = _docMigration.DefaultContactFilingCabinet;
                DoMigrateContactsDoc(dir.FullName, fsParentInfo, nDirLevel, statusInfo);
            }

            statusInfo.Contact_Status = _progressForm.IsTerminedByUser ? "Cancelled" : "Done";
            _progressForm.ShowStatus(statusInfo);

            return true;
        }

        /// <summary>
        /// Same walk as DoMigrateClientsDoc, but with contact setup updates and MaxDirLevel_Contact
        /// as the depth limit.
        /// </summary>
        static public void DoMigrateContactsDoc(string sFileName, DMDocMigration.FileStoreDocInfo fsParentDocInfo, int nDirLevel, StatusInfo statusInfo)
        {
            ErrorCollection errorCollection = new ErrorCollection();

            if (CheckUserCancel())
            {
                return;
            }

            if (sFileName == string.Empty)
            {
                return;
            }

            try
            {
                if (Directory.Exists(sFileName))
                {
                    DirectoryInfo dir = new DirectoryInfo(sFileName);
                    DMDocMigration.FileStoreDocInfo docInfo = fsParentDocInfo.MakeACopy();

                    string sCurDirForDMSetup = dir.Name;
                    
                    // auto create
                    if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView && _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                    {
                        _docMigration.UpdateContactSetupDirInfo(docInfo, nDirLevel, sCurDirForDMSetup);
                    }
                    // manual
                    else if (nDirLevel <= _docMigration.DataMigrationSetup.MaxDirLevel_Contact)
                    {
                        _docMigration.UpdateContactSetupDirInfo(docInfo, nDirLevel, sCurDirForDMSetup);
                    }

                    FileInfo[] fileInfoArr = dir.GetFiles();
                    foreach (FileInfo file in fileInfoArr)
                    {
                        DoMigrateContactsDoc(file.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }

                    DirectoryInfo[] dirArr = dir.GetDirectories();
                    foreach (DirectoryInfo dirInfo in dirArr)
                    {
                        DoMigrateContactsDoc(dirInfo.FullName, docInfo, nDirLevel + 1, statusInfo);
                    }
                }
                else
                {
                    // Unlike the other file branches, no ShowStatus call comes before the
                    // migration. The document name therefore appears only after
                    // MigrateContactFSDoc returns, together with the new counts.
                    statusInfo.DocName = sFileName;
                    DMDocMigration.MigrationResult result = _docMigration.MigrateContactFSDoc(sFileName, fsParentDocInfo, errorCollection);
                    UpdateMigrationStatistic(result, statusInfo);
                    _progressForm.ShowStatus(statusInfo);
                }
            }
            catch (Exception exp)
            {
                _progressForm.WriteMigrationReport("Migration error in DoMigrateContactsDoc: " + exp.Message);
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Only records the request. The running migration sees it at its next CheckUserCancel,
        /// after ShowStatus has pumped this click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _bCanceled = true;
        }

        /// <summary>
        /// Enabled only after DoMigrate finishes; closes the dialog with DialogResult OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Optionally builds the exception list first, after warning the user that it may be slow.
        /// It then opens the report log file in Notepad whether or not the list was generated.
        /// </summary>
        private void btnViewReport_Click(object sender, EventArgs e)
        {
            if (DMMessageBox.ShowYesNoMessage("Do you wish to generate Exception List in the report ?\n It may take a few minutes to generate the exception list.") == DialogResult.Yes)
            {
                _docMigration.GenerateExceptionReport();
            }

            DMOpenDocController.OpenWithNotepad(_docMigration.DocMigrationReport.LogFileName);
        }

        #endregion


        #endregion

        #region inner classes

        /// <summary>
        /// Mutable progress snapshot passed through every migration method and read by ShowStatus.
        /// The four status strings map to the step rows Assignment, Client_FS, Contact_FS and
        /// Central Contact, and AO progress also uses Client_Status.
        /// </summary>
        public class StatusInfo
        {
            /// <summary>
            /// Running counts shown while migrating; DoMigrate replaces them with the migration
            /// object's totals at the end.
            /// </summary>
            public int NumDocSucess = 0;
            public int NumDocFailed = 0;

            /// <summary>
            /// DoMigrate sets this again when the run starts, and ShowStatus measures elapsed time
            /// from it.
            /// </summary>
            public DateTime StartTime = DateTime.Now;

            public string DocName = string.Empty;
            public string Assignment_Status = "Not Started";
            public string Client_Status = "Not Started";
            public string Contact_Status = "Not Started";
            public string CentralDBDoc_Status = "Not Started";
        }
        #endregion
    }
}
