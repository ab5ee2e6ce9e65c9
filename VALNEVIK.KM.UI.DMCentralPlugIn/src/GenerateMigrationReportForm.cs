/*
 * Lets the user pick a past document migration time and an output folder, then writes a plain-text
 * report for that migration and opens it in Notepad. On load, the folder box is preset and the
 * time list is filled from three migration tables, newest first. The Generate button confirms with
 * the user, then calls GenerateExceptionReport to validate the inputs, prepare the folder and the
 * target file, and create the MigrationReport. GenerateReportContent then writes into that report.
 * The _migrationReport field is the state these steps share, so the report must be created before
 * any content is written or its file name is read.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;
using Janus.Windows.EditControls;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// Summary description for GenerateMigrationReportForm.
    /// </summary>
    public class GenerateMigrationReportForm : KMBaseForm
    {
        /// <summary>
        /// Replaced by GenerateExceptionReport on each run that passes validation;
        /// GenerateReportContent writes through it, and the click handler then reads its
        /// LogFileName. It is null until the first such run.
        /// </summary>
        private MigrationReport _migrationReport;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private UIComboBox cmbMigratedTime;
        private UIButton btnClose;
        private UIButton btnGenerateReport;
        private System.Windows.Forms.Label label1;
        private KMEditBox tbMigrationReportLocation;

        public GenerateMigrationReportForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the form's Load event, which InitializeComponent wires up. It presets the folder
        /// from the user data location, normalized by DirUtil.MakeDirPath, and then fills the time
        /// list.
        /// </summary>
        private void GenerateMigrationReportForm_Load(object sender, System.EventArgs e)
        {            
            tbMigrationReportLocation.Text = DirUtil.MakeDirPath(DMFile.GetUserDataAppLocation());
            LoadMigratedTimeCombo();
        }


        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnGenerateReport_Click(object sender, System.EventArgs e)
        {
            // Declining the prompt does nothing at all; the form stays open for another try.
            if (DMMessageBox.ShowYesNoMessage("It may take a few minutes to re-create the migration report.\nDo you want to generate the Document Migration Report now?") == DialogResult.Yes)
            {
                try
                {
                    // A true result means the inputs were valid and the content was written, so
                    // the file can be opened. On false, the user has already seen an error or has
                    // declined to overwrite an existing report.
                    if (GenerateExceptionReport())
                    {
                        DMMessageBox.ShowMessage(string.Format("The migration report '{0}' has been successfully re-created.\nThis report will be opened when you click OK.", _migrationReport.LogFileName));
                        DMOpenDocController.OpenWithNotepad(_migrationReport.LogFileName);
                    }
                }
                catch(Exception ex)
                {
                    // Any exception raised while writing the report ends up here and is shown with
                    // its stack trace, not logged.
                    DMMessageBox.ShowErrorMessage(ex.Message + "\n" + ex.StackTrace);
                }
            }
        }

        #region tbMigrationReportLocation_ButtonClick

        private void tbMigrationReportLocation_ButtonClick(object sender, System.EventArgs e)
        {
            // The dialog starts at the folder currently typed in the box; if the user cancels, the
            // box keeps its text.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Select the location of the migration report.\nPlease make sure you have full access right to that directory.";
            fbd.SelectedPath = tbMigrationReportLocation.Text;
	        fbd.ShowNewFolderButton = true;
            DialogResult dr = fbd.ShowDialog(this);
            if(dr == DialogResult.OK)
            {
                tbMigrationReportLocation.Text = fbd.SelectedPath; 
            }
        }

        #endregion

        public void LoadMigratedTimeCombo()
        {
            try
            {
                // UNION removes duplicates across the three tables, so a time recorded in several
                // of them appears once. Descending order puts the latest migration at index 0.
                string sGetQuery = "select distinct DateMigrated from DM_Migrationhistory" +
                    " union select distinct DateMigrated from DM_MigratedException" +
                    " union select distinct DateMigrated from DM_MigratedDocument" +
                    " order by DateMigrated desc";

                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sGetQuery);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DateTime migratedTime;

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Each item displays the time's ToString text but keeps the full DateTime
                        // as its value, which is what GenerateExceptionReport reads back via
                        // SelectedValue.
                        migratedTime = (DateTime)dr["DateMigrated"];
                        cmbMigratedTime.Items.Add(migratedTime.ToString(), migratedTime);
                    }

                    // Selecting index 0 picks the most recent migration by default.
                    if (cmbMigratedTime.Items.Count > 0)
                        cmbMigratedTime.SelectedIndex = 0;
                }
            }
            catch(DACException dacex)
            {
                // Only DACException is caught and logged. On failure the combo stays empty, and
                // generating a report then asks the user to select a time.
                ValnevikLog.Error("LoadMigratedTimeCombo. Error = " + dacex.Message);
            }
        }

        public int GetNumOfFileMigrated(DateTime migratedTime)
        {
            int iNumOfFileMigrated = 0;
            try
            {
                // The time is formatted down to milliseconds so that the equality test can match
                // the stored DateMigrated value exactly.
                string sGetCount = string.Format("select count(*) from DM_MigratedDocument where DateMigrated = '{0}'",
                migratedTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));

                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, sGetCount);
                // Returns 0 when the query fails or yields no row; the cast assumes the count
                // comes back as an int.
                if (ds.Tables[0].Rows.Count > 0)
                    iNumOfFileMigrated = (int)ds.Tables[0].Rows[0][0];
            }
            catch (DACException dacex)
            {
                ValnevikLog.Error("GetNumOfFileMigrated. Error = " + dacex.Message);
            }
            return iNumOfFileMigrated;
        }

        /// <summary>
        /// Create a migration Report based on the migrated time
        /// </summary>
        /// <param name="migratedTime"></param>
        /// <param name="sDir">Directory to store the new migration report file</param>
        /// <returns></returns>
        protected string GetMigrationReportFileName(DateTime migratedTime, string sDir)
        {
            // The time is rendered as 14 digits from year to second. Two migrations within the
            // same second therefore map to the same file name in a given folder.
            string sLogFileName = string.Format("{0}DM_Regenerate_Doc_Migration_{1}.txt",
                DirUtil.MakeDirPath(sDir),
                migratedTime.ToString("yyyyMMddHHmmss"));
            return sLogFileName;
        }

        protected bool GenerateExceptionReport()
        {
            // The placeholder is never used past this check: the code either overwrites it with
            // the selected value or returns false.
            DateTime migratedTime = DateUtil.NULL_DATE;
            if (this.cmbMigratedTime.SelectedIndex >= 0)
                migratedTime = (DateTime)cmbMigratedTime.SelectedValue;
            else
            {
                DMMessageBox.ShowErrorMessage("Please select a migration time");
                return false;
            }

            // Trimming makes a whitespace-only path count as empty.
            string sDir = tbMigrationReportLocation.Text.Trim();
            if (sDir == string.Empty)
            {
                DMMessageBox.ShowErrorMessage("Please select a migration location");
                return false;
            }

            #region Create directory if not exist

            // The folder is created on demand, and a failure is reported and stops generation
            // before any file is touched.
            if (!System.IO.Directory.Exists(sDir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(sDir);
                }
                catch (Exception e)
                {
                    DMMessageBox.ShowErrorMessage(string.Format("Fail to create migration report directory. Reason : {0}", e.Message));
                    return false;
                }
            }
            #endregion
            

            string sLogFileLogation = GetMigrationReportFileName(migratedTime, sDir);
            if (System.IO.File.Exists(sLogFileLogation))
            {
                // An existing report is removed only with the user's consent. Declining returns
                // false without a message, so the click handler shows nothing further.
                if (DMMessageBox.ShowYesNoMessage(string.Format("The migration report {0} is already exist. Do you want to delete it now ?", sLogFileLogation)) == DialogResult.Yes)
                {
                    try
                    {
                        System.IO.File.Delete(sLogFileLogation);
                    }
                    catch (Exception e)
                    {
                        DMMessageBox.ShowErrorMessage(string.Format("Fail to delete file '{0}.\nreasons: {1}", sLogFileLogation, e.Message));
                        return false;
                    }
                }
                else
                    return false;
            }

            // The report object is created only after every check has passed, so a run that fails
            // validation leaves the previous _migrationReport in place.
            _migrationReport = new MigrationReport(sLogFileLogation);      
      
            GenerateReportContent(migratedTime);

            return true;
        }

        /// <summary>
        /// Writes three sections in order: a header with the migration and generation times, then
        /// setup and statistics, then one line per exception followed by the exception count.
        /// </summary>
        private void GenerateReportContent(DateTime migratedTime)
        {
            _migrationReport.WriteLn("******************************************", true);
            _migrationReport.WriteLn("***** Regenerated version of Document Manager Migration Report", true);
            _migrationReport.WriteLn("***** Migrated Time : " + migratedTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), true);
            _migrationReport.WriteLn("***** Report Generated Time : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), true);
            _migrationReport.WriteLn("******************************************\n\n", true);

            string sStatus = "Finished";
            string sOtherInformation = string.Empty;
            int numOfFileMigrated = 0;
            int numOfFileMigratedFail = 0;
            string sSetupInfo = " **** Not found ****";
            // Both lookups are keyed by the same migratedTime that the combo supplied.
            DocMigrationHistoryTDSet migrationHistory = DocMigrationHistoryTDSet.GetHistory(migratedTime);
            DocMigrateExceptionTDSet exceptionList = DocMigrateExceptionTDSet.GetExceptionList(migratedTime);


            // if migration history is available, get the migration history record
            if (migrationHistory.MigrationHistory.Count > 0)
            {
                // Only the first history row is used if several match.
                DocMigrationHistoryTDSet.MigrationHistoryRow mhRow = migrationHistory.MigrationHistory[0];
                sStatus = mhRow.Status;
                sOtherInformation = mhRow.OtherInformation;
                numOfFileMigrated = mhRow.NumDocMigrated;// this is the number of documents migrated in the migration history. The number is updated when the docuemnt migration finish.
                numOfFileMigratedFail = mhRow.NumDocFail;
                sSetupInfo = mhRow.SetupInformation;
            }
            else
            {
                // With no history row, the status stays "Finished" and the setup stays " **** Not
                // found ****". The migrated count comes from DM_MigratedDocument, and the failure
                // count is the number of exception rows.
                numOfFileMigrated = GetNumOfFileMigrated(migratedTime);
                numOfFileMigratedFail = exceptionList.FileList.Count;
            }

            _migrationReport.WriteLn("\n*******************************************************", true);
            _migrationReport.WriteLn("**** Document Migration Setup      *************\n", true);
            _migrationReport.WriteLn(sSetupInfo, true);
            _migrationReport.WriteLn("\n*******************************************************", true);
            _migrationReport.WriteLn("\n***** Migration Statistic *****", true);
            _migrationReport.WriteLn("\n***** Status : " + sStatus, true);
            _migrationReport.WriteLn(string.Format("***** No of doc migrated : {0}, No of doc migrated fail : {1}\n", numOfFileMigrated, numOfFileMigratedFail), true);

            string sTemp;
            _migrationReport.WriteLn("***** The following files are in Migration Exception list :\n", true);
            // Each exception becomes one line with the quoted file name and its error text.
            foreach(DocMigrateExceptionTDSet.FileListRow row in exceptionList.FileList)
            {
                sTemp = string.Format("'{0}', Error : {1}" ,
                    row.FileName ,
                    row.ErrorText);
                _migrationReport.WriteLn(sTemp, true);
            }
            // Repeats the number of exception rows listed above; without a history row, this
            // matches the failure count in the statistics.
            _migrationReport.WriteLn(string.Format("***** End of Migration Exception list. No of Files in Exception = {0}:\n" ,
                                                   exceptionList.FileList.Count), 
                                                   true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose, not during finalization; base
            // cleanup runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.label2 = new System.Windows.Forms.Label();
			this.cmbMigratedTime = new Janus.Windows.EditControls.UIComboBox();
			this.btnClose = new Janus.Windows.EditControls.UIButton();
			this.btnGenerateReport = new Janus.Windows.EditControls.UIButton();
			this.label1 = new System.Windows.Forms.Label();
			this.tbMigrationReportLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 13);
			this.label2.TabIndex = 39;
			this.label2.Text = "Select Migrated Time";
			// 
			// cmbMigratedTime
			// 
			this.cmbMigratedTime.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMigratedTime.Location = new System.Drawing.Point(12, 32);
			this.cmbMigratedTime.Name = "cmbMigratedTime";
			this.cmbMigratedTime.Size = new System.Drawing.Size(520, 20);
			this.cmbMigratedTime.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(451, 153);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(81, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnGenerateReport
			// 
			this.btnGenerateReport.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGenerateReport.Location = new System.Drawing.Point(334, 153);
			this.btnGenerateReport.Name = "btnGenerateReport";
			this.btnGenerateReport.Size = new System.Drawing.Size(107, 23);
			this.btnGenerateReport.TabIndex = 2;
			this.btnGenerateReport.Text = "&Generate Report";
			this.btnGenerateReport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(125, 13);
			this.label1.TabIndex = 35;
			this.label1.Text = "Migration Report location";
			// 
			// tbMigrationReportLocation
			// 
			this.tbMigrationReportLocation.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbMigrationReportLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tbMigrationReportLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tbMigrationReportLocation.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
			this.tbMigrationReportLocation.Location = new System.Drawing.Point(12, 87);
			this.tbMigrationReportLocation.MandatoryField = false;
			this.tbMigrationReportLocation.Name = "tbMigrationReportLocation";
			this.tbMigrationReportLocation.Size = new System.Drawing.Size(517, 20);
			this.tbMigrationReportLocation.TabIndex = 1;
			this.tbMigrationReportLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tbMigrationReportLocation.KmButtonClick += new System.EventHandler(this.tbMigrationReportLocation_ButtonClick);
			// 
			// GenerateMigrationReportForm
			// 
			this.AcceptButton = this.btnGenerateReport;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(555, 197);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbMigratedTime);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnGenerateReport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbMigrationReportLocation);
			this.Name = "GenerateMigrationReportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate previous Migration Report";
			this.Load += new System.EventHandler(this.GenerateMigrationReportForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
