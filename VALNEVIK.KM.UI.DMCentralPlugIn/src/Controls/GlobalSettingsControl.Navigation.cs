/*
 * Drives page navigation for the global settings setup wizard, which is built on a Janus tab
 * control. The _curSetupPage field records the page being worked on. Each link-label handler sets
 * the selected tab and that field together. btnWizardNext saves the page the field names and then
 * selects the following tab in a fixed order. The file also holds the client document location
 * radio handlers, which enable, or disable and clear, their path text boxes.
 */
using System;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using Janus.Windows.UI.Tab;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    public partial class GlobalSettingsControl : UserControl
    {
        #region Enum
        /// <summary>
        /// The members from Welcome to DocumentsDefaultSettings are in the order btnWizardNext
        /// steps through them; Default maps to no tab in this navigation.
        /// </summary>
        public enum SetupPages
        {
            Welcome,
            FileStore,
            DocType,
            Applications,
            EmailSettings,
            DocLocations,
            AuditTrail,
            DocCategoryFields,
            DocExtraFields,
            FilingCabinets,
            DocViewExtraFields,
            EmployeeSettings,
            DocumentsDefaultSettings,
            Default
        }
        #endregion

        /// <summary>
        /// Returns the result of SaveCurPage. When it is false, the selected tab is left unchanged,
        /// so the user stays on the page that failed to save. When it is true, the switch picks the
        /// next tab from _curSetupPage; for example, a saved FileStore page moves on to the
        /// document types tab.
        /// </summary>
        public bool btnWizardNext()
        {
            //Save Settings
            bool isSaved = true;
            isSaved = SaveCurPage();
            //Move to next setup page
            if (isSaved)
            {
                // This method changes only SelectedTab and leaves _curSetupPage as it was.
                switch (_curSetupPage)
                {
                    case SetupPages.Welcome:
                        tcGlobalSettings.SelectedTab = tabpgFilestore;
                        break;
                    case SetupPages.FileStore:
                        tcGlobalSettings.SelectedTab = tabpgDocumenttypes;
                        break;
                    case SetupPages.DocType:
                        tcGlobalSettings.SelectedTab = tabpgApplication;
                        break;
                    case SetupPages.Applications:
                        tcGlobalSettings.SelectedTab = tabpgEmailSettings;
                        break;
                    case SetupPages.EmailSettings:
                        tcGlobalSettings.SelectedTab = tabpgDocumentLocations;
                        break;
                    case SetupPages.DocLocations:
                        tcGlobalSettings.SelectedTab = tabpgAuditTrail;
                        break;
                    case SetupPages.AuditTrail:
                        tcGlobalSettings.SelectedTab = tabpgDocCatFields;
                        break;
                    case SetupPages.DocCategoryFields:
                        tcGlobalSettings.SelectedTab = tabpgDocExtraFields;
                        break;
                    case SetupPages.DocExtraFields:
                        tcGlobalSettings.SelectedTab = tabpgFililngCabinets;
                        break;
                    case SetupPages.FilingCabinets:
                        tcGlobalSettings.SelectedTab = tabpgDocViewExtraFields;
                        break;
                    case SetupPages.DocViewExtraFields:
                        tcGlobalSettings.SelectedTab = tabpgEmployeeSettings;
                        break;
                    // EmployeeSettings is the last page with a successor. On
                    // DocumentsDefaultSettings or Default no case matches, so the call saves and
                    // returns true without moving.
                    case SetupPages.EmployeeSettings:
                        tcGlobalSettings.SelectedTab = tabpgDocumentsDefaultSettings;
                        break;

                }
            }

            return isSaved;
        }

        #region Event Handlers

        /// <summary>
        /// Each link handler sets the tab and _curSetupPage together, so a later btnWizardNext
        /// saves and advances from the page the link opened.
        /// </summary>
        private void linklblFileStore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgFilestore;
            _curSetupPage = SetupPages.FileStore;
        }

        private void linklblDocTypes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocumenttypes;
            _curSetupPage = SetupPages.DocType;
        }

        private void linklblApplications_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgApplication;
            _curSetupPage = SetupPages.Applications;
        }

        private void linklblEmailSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgEmailSettings;
            _curSetupPage = SetupPages.EmailSettings;
        }

        private void linklblDocLocations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocumentLocations;
            _curSetupPage = SetupPages.DocLocations;
        }
        private void linklblAuditTrail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgAuditTrail;
            _curSetupPage = SetupPages.AuditTrail;
        }
        private void linklblCustomCategories_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocCatFields;
            _curSetupPage = SetupPages.DocCategoryFields;
        }
        private void linklblCustomFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocExtraFields;
            _curSetupPage = SetupPages.DocExtraFields;
        }
        private void linklblFilingCabinets_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgFililngCabinets;
            _curSetupPage = SetupPages.FilingCabinets;
        }
        private void linklblDocViewExtraFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocViewExtraFields;
            _curSetupPage = SetupPages.DocViewExtraFields;
        }
        private void linklblEmployeeSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgEmployeeSettings;
            _curSetupPage = SetupPages.EmployeeSettings;
        }

        /// <summary>
        /// Opens the final wizard page; btnWizardNext has no successor for it.
        /// </summary>
        private void linklblDefaultSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcGlobalSettings.SelectedTab = tabpgDocumentsDefaultSettings;
            _curSetupPage = SetupPages.DocumentsDefaultSettings;
        }


        #endregion

        /// <summary>
        /// Only the tab changes, and _curSetupPage keeps its earlier value. A following
        /// btnWizardNext therefore saves and advances from that stored page, not from Welcome.
        /// </summary>
        public void BackToWelcomePage()
        {
            tcGlobalSettings.SelectedTab = tabpgWelcome;
        }

        #region Client Document Location
        /// <summary>
        /// Checking the employee option enables the checkout path box and keeps its text.
        /// Unchecking it disables the box and clears its text, so a path typed for the employee
        /// option is discarded when the user picks another option.
        /// </summary>
        private void radEmployeeCheckoutLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (radEmployeeCheckoutLocation.Checked)
            {
                txtCheckOutLocation.Enabled = true;
                return;
            }
            txtCheckOutLocation.Enabled = false;
            txtCheckOutLocation.Text = string.Empty;
        }
        /// <summary>
        /// Same pattern as the checkout handler, applied to the export path box: enable when
        /// checked, otherwise disable and empty it.
        /// </summary>
        private void radEmployeeExportLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (radEmployeeExportLocation.Checked)
            {
                txtExportLocation.Enabled = true;
                return;
            }
            txtExportLocation.Enabled = false;
            txtExportLocation.Text = string.Empty;
        }
      
        #endregion

        /// <summary>
        /// Clicking the default checkout location box checks radPractiveCheckoutLocation, so the
        /// user can select that option by clicking its field.
        /// </summary>
        private void txtDefaultCheckOutLocation_Click(object sender, EventArgs e)
        {
            radPractiveCheckoutLocation.Checked=true;
        }
       
    }
}
