/*
 * Adds a "Documents" sidebar group with a Mail Merge Wizard entry to the CRM contacts and
 * member-list forms, and the entry is available only while a DM licence is held. AddItems
 * initialises the Document Manager business object before it builds the group. The callback checks
 * the user's permission, then reads the checked IDs and report details from the PropertyBag. On
 * the member list, LoadClient turns each client ID into a contact ID before the wizard opens. If
 * the wizard produced a single document for a primary contact, that document is opened afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data;

using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.CSS;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    /// <summary>
    /// Add DMSidebars items
    /// Documents
    ///    Mail Merge Wizard
    /// </summary>
    public class DMClientSidebars : CSSTabSideBarItems
    {
        public override SideBarGroup[] AddItems()
        {
            /*Load DM BO*/
            CentralDBInfo.InitDocumentManagerBO();

            SideBarGroup[] Scatter;
            Scatter = new SideBarGroup[1];

            Scatter[0] = new SideBarGroup();
            Scatter[0].Name = "Documents";
            Scatter[0].Add("Mail Merge Wizard", 63, new SideBarCallBack(SideBarCallBack_MailMergeWizard));
            return Scatter;
        }


        public void SideBarCallBack_MailMergeWizard(object sender, SideBarEventArgs e)
        {
            // The permission check comes before any PropertyBag access; without permission a
            // warning is shown and nothing else runs.
            bool isDMLicenceAcquire = DMSecurity.HasPermission(DMTask.MailMergeWizard);

            if (!isDMLicenceAcquire)
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMMailMergeWizard);
                return;
            }

            BePrimaryKey         contactId        = BePrimaryKey.NULL_PRIMARY_KEY;
            MergeType			 type			  = MergeType.ContactMailMergeWizard;

            ICSSHost iHost = CssContext.Instance.Host;

            int[] CheckedIds = null;


            // With no PropertyBag the callback does nothing, and not even the no-selection warning
            // appears.
            if (PropertyBag != null)
            {
                DataTable dtReportData = (DataTable)PropertyBag["ReportData"];
                // The report start and end dates are nullable, so a missing date stays null.
                var reportInfo = new MailMergeReportInfo
                {
                    ReportId = (int)PropertyBag["ReportId"],
                    ReportEndDate = (DateTime?)PropertyBag["ReportEndDate"],
                    ReportStartDate = (DateTime?)PropertyBag["ReportStartDate"]
                };

                // On the member list the checked IDs are client IDs and must be mapped to
                // contacts; on any other area they are used as contact IDs directly.
                if (PropertyBag.AvailableArea == AvailableArea.Main_CRM_MemberListForm)
                {
                    int[] ClientIDs = (int[])PropertyBag["CheckedIds"];

                    // With a null or empty selection, CheckedIds stays null and type stays
                    // ContactMailMergeWizard, so the warning below is shown.
                    if (ClientIDs != null && ClientIDs.Length > 0)
                    {
                        CheckedIds = new int[ClientIDs.Length];
                        for (int i = 0; i < ClientIDs.Length; i++)
                        {
                            contactId = LoadClient(ClientIDs[i],iHost);
                            if (contactId != BePrimaryKey.NULL_PRIMARY_KEY)
                            {
                                CheckedIds[i] = contactId.ToInt();
                            }   
                            else
                            {
                                // A client without a contact gets -1, so the array keeps one slot
                                // per checked client in the same order; for example, clients {10,
                                // 11} where only 10 has a contact become {contactOf10, -1}.
                                CheckedIds[i] = -1;
                            }
                            
                        }

                        type = MergeType.ClientMailMergeWizard;
                    }
                }
                else
                {
                    CheckedIds = (int[])PropertyBag["CheckedIds"];
                    type = MergeType.ContactMailMergeWizard;
                }


                
                if ((CheckedIds != null) && (CheckedIds.Length > 0))
                {
                    var mergeWizard = new MailMergeWizard(CheckedIds, dtReportData, reportInfo, type, false);
                    // The dialog is modal, so the SingleDocument and PrimaryContact checks below
                    // read the wizard's state after it closes.
                    mergeWizard.ShowDialog();
                    if (mergeWizard.SingleDocument)
                    {
                        if (mergeWizard.PrimaryContact != null)
                        {
                            BePrimaryKey docKey = new BePrimaryKey(mergeWizard.PrimaryContact.DocumentId);
                            BePrimaryKey verKey = new BePrimaryKey(mergeWizard.PrimaryContact.VersionId);
                            // Opens the merged document at the primary contact's document and
                            // version, acting as the employee chosen in the wizard.
                            DMOpenDocController.OpenDocument(null, docKey, verKey, false, mergeWizard.EmployeeKey, string.Empty, false, true);
                        }
                    }
                }
                else
                {
                    DMMessageBox.ShowWarningMessage("Please select a client/contact by ticking the checkbox.");
                }
            }          
        }
        public override AvailableArea Area
        {
            get
            {
                if (LicenceController.IsDmLicenceAcquired)
                {
                    // The two areas are combined as flags, so one item set serves both forms.
                    return AvailableArea.Main_CRM_ContactsForm | AvailableArea.Main_CRM_MemberListForm;
                }
                else
                {
                    // None keeps the sidebar entries off every form while no DM licence is held.
                    return AvailableArea.None;
                }
            }
        }

        /// <summary>
        /// Maps one checked ID to a contact key by the current area. On the contacts form the ID
        /// already is the contact; on the member list it is a client looked up through
        /// CentralClient. Any other area returns NULL_PRIMARY_KEY.
        /// </summary>
        public BePrimaryKey LoadClient(int clientId, ICSSHost host)
        {
            BePrimaryKey contactId = BePrimaryKey.NULL_PRIMARY_KEY;
           
                BePrimaryKey clientKey = BePrimaryKey.NULL_PRIMARY_KEY;

                if (PropertyBag.AvailableArea == AvailableArea.Main_CRM_ContactsForm)
                {
                    contactId = new BePrimaryKey(clientId);
                }
                else if (PropertyBag.AvailableArea == AvailableArea.Main_CRM_MemberListForm)
                {
                    clientKey = new BePrimaryKey(clientId);
                    contactId = CentralClient.GetContactId(clientKey);
                }
            
            return contactId;
        }

    }
}
