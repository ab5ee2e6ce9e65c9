/*
 * Builds one side-bar group of "add document" entries and sends clicks on them to the document
 * commands. AddItems loads the doc type application set and adds one entry for each visible row
 * whose application is one of five recognised names. It then appends an import entry. The entry
 * text is the Add resource plus a space plus the type name, and OnAddDocument strips that prefix
 * to recover the name, so the format in AddItems and the parsing in OnAddDocument must stay in
 * step. Both click handlers resolve the contact from the base PropertyBag through
 * GetCurrentContactId.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.Lib.Core;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core.Util;


namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    public class FindCotactSideBars : CSSTabSideBarItems
    {
        #region CSSTabSideBarItems

        public override SideBarGroup[] AddItems()
        {
            CentralDBInfo.InitDocumentManagerBO();

            // Only one group is returned, and index 0 holds both the per-type entries and the
            // import entry.
            SideBarGroup[] myItems = new SideBarGroup[1];

            //Add Documents
            myItems[0] = new SideBarGroup();
            myItems[0].Name = Properties.Resources.Add_Documents;

            VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet td = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.GetDocTypeApplication();
            foreach (VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow applicationTypeRow in td.ApplicationType)
            {
                //Only show default doc types who have DMVisible = true
                if (applicationTypeRow.DMVisible)
                {
                    Image smallImage = null;
                    // The application name is upper-cased before matching, so "Word" and "WORD"
                    // both select the Word image.
                    switch (applicationTypeRow.Application.ToUpper())
                    {
                        case "EXCEL":
                            smallImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Excel;
                            break;
                        case "POWERPOINT":
                            smallImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Powerpoint;
                            break;
                        case "WORD":
                            smallImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Word;
                            break;
                        case "OUTLOOK":
                            smallImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Outlook;
                            break;
                        case "VALNEVIK FILE NOTE":
                            smallImage = VALNEVIK.KM.UI.CommonUI.DM.Class.DMDocTypeImages.Image_DocType_Central;
                            break;

                        default:
                            // This continue belongs to the foreach, so a visible row with any
                            // other application name gets no side-bar entry at all.
                            continue;
                    }

                    // With Add as "Add", a row named "Letter" becomes the entry "Add Letter".
                    // OnAddDocument later removes the first four characters to get "Letter" back.
                    myItems[0].Add(Properties.Resources.Add + ' ' + applicationTypeRow.DocumentTypeName, smallImage, OnAddDocument);
                }
            }

            // The import entry is added after the loop, so it is always last and is present even
            // when no doc type row qualifies.
            myItems[0].Add(Properties.Resources.Import_document, DMCentralDefine.GetAssembyImage("AddFileNote.ico"), OnImportDocument);

            return myItems;

        }

        public override AvailableArea Area
        {
            get
            {
                // The group is offered only in the Search area, and only while a DM licence is
                // acquired; otherwise the area is None.
                if (LicenceController.IsDmLicenceAcquired)
                {
                    return AvailableArea.Search;
                }
                return AvailableArea.None;
            }
        }

        #endregion

        #region CSSNotification

        #region Document

        private void OnAddDocument(object sender, SideBarEventArgs e)
        {
            // Events whose args are not a Janus explorer bar ItemEventArgs are ignored without any
            // message.
            Janus.Windows.ExplorerBar.ItemEventArgs itemEvent = e.EventArgs as Janus.Windows.ExplorerBar.ItemEventArgs;
            if (itemEvent != null)
            {
                //Retrieve the doctype name
                string docTypeAction = itemEvent.Item.Text;
                // Removes exactly the length of the Add resource plus one space, the same prefix
                // AddItems put in front of the type name.
                string docTypeName = docTypeAction.Remove(0, (Properties.Resources.Add + ' ').Length);

                // No permission check is made here; only the import path checks
                // DMTask.ContactImportDocument.
                Cmd_AddDocument.Execute(docTypeName, GetCurrentContactId(), GetCurrentAssignmentId());
            }
        }

        private void OnImportDocument(object sender, SideBarEventArgs e)
        {
            //Check for permission#23511
            bool hasPermission = DMSecurity.HasPermission(DMTask.ContactImportDocument);
            if (hasPermission == false)
            {
                DMMessageBox.ShowWarningMessage(VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.MSG_NoAccessToDMTask);
                return;
            }

            // Only the contact key is passed here; unlike the add path, no assignment key is
            // resolved.
            Cmd_ImportDocument.Execute(GetCurrentContactId());
        }
        #endregion


        #endregion

        #region Helper Method
        /// <summary>
        /// Resolves the contact key in a fixed priority: ContactId first, then ClientId converted
        /// through CentralClient.GetContactId, then Id interpreted by area. Each branch needs its
        /// key present and above zero. For example, ContactId 0 with ClientId 42 falls through to a
        /// client lookup for 42. If no branch matches, NULL_PRIMARY_KEY is returned.
        /// </summary>
        private BePrimaryKey GetCurrentContactId()
        {
            BePrimaryKey currentContactId = BePrimaryKey.NULL_PRIMARY_KEY;

            if (base.PropertyBag.Contains("ContactId") && base.PropertyBag.ContactId > 0)
            {
                currentContactId = new BePrimaryKey(base.PropertyBag.ContactId);
            }
            else if (base.PropertyBag.Contains("ClientId") && base.PropertyBag.ClientId > 0)
            {
                currentContactId = CentralClient.GetContactId(new BePrimaryKey(base.PropertyBag.ClientId));
            }
            else if (base.PropertyBag.Contains("Id") && base.PropertyBag.Id > 0)
            {
                // Id is taken as a contact key in Home and Contact, and as a client key in Client
                // and Search; any other area leaves the null key.
                switch (base.PropertyBag.AvailableArea)
                {
                    case AvailableArea.Home:
                    case AvailableArea.Contact:
                        {
                            currentContactId = new BePrimaryKey(base.PropertyBag.Id);
                        }
                        break;
                    case AvailableArea.Client:
                    case AvailableArea.Search:
                        {
                            currentContactId = CentralClient.GetContactId(new BePrimaryKey(base.PropertyBag.Id));
                        }
                        break;

                }
            }

            return currentContactId;
        }

        /// <summary>
        /// A real assignment key is produced only in the Assignment area with AssignmentId above
        /// zero. Every other case yields NULL_PRIMARY_KEY, so an add started from the Search area
        /// passes a null assignment.
        /// </summary>
        private BePrimaryKey GetCurrentAssignmentId()
        {
            BePrimaryKey currentAssignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
            if (base.PropertyBag.AvailableArea == AvailableArea.Assignment)
            {
                if (base.PropertyBag.AssignmentId > 0)
                {
                    currentAssignmentId = new BePrimaryKey(base.PropertyBag.AssignmentId);
                }
                else
                {
                    currentAssignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                }
            }
            return currentAssignmentId;
        }

        #endregion


    }
}
