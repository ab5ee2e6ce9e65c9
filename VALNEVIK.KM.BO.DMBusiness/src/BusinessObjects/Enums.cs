using System;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary> Document manager tasks, tabs and menus </summary>
    public enum DMTask
    {
        /// <summary>AssignmentDocument tab control</summary>
        AssignmentDocumentTab = 0,

        /// <summary>ClientDocument tab control</summary>
        ClientDocumentTab,

        /// <summary>ContactDocument tab control</summary>
        ContactDocumentTab,

        /// <summary>SupplierDocument tab control</summary>
        SupplierDocumentTab,

        /// <summary>EmployeeDocument tab control</summary>
        EmployeeDocumentTab,

        /// <summary>EmployeeSetting tab control</summary>
        EmployeeSettingsTab,

        /// <summary>EmployeeSecuritys tab control</summary>
        EmployeeSecurityTab,

        /// <summary>DocumentManagerSetup menu</summary>
        DocumentManagerSetupMenu,

        /// <summary>IntranetAdmin menu</summary>
        IntranetAdminMenu,

        /// <summary>DocumentMigration menu</summary>
        DocumentMigrationMenu,

        /// <summary>ChangeSecuritys menu</summary>
        ChangeDocumentSecurities,

        /// <summary>MailMergeWizard menu</summary>
        MailMergeWizard,

        /// <summary>Central Contact Audit Trail</summary>
        ContactAuditTrail,

        /// <summary>Central Contact Check in</summary>
        ContactCheckIn,

        /// <summary>Central Contact Check Out</summary>
        ContactCheckOut,

        /// <summary>Central Contact Export Document</summary>
        ContactExportDocument,

        /// <summary>Central Contact Follow Up</summary>
        ContactFollowUp,

        /// <summary>Central Contact Document Import</summary>
        ContactImportDocument,

        /// <summary>Central Contact Document Link</summary>
        ContactLinkDocument,

        /// <summary>Central Contact Make a Copy</summary>
        ContactMakeACopy,

        /// <summary>Central Contact Mark A Sent</summary>
        ContactMarkAsSent,

        /// <summary>Central Contact New Version</summary>
        ContactNewVersion,

        /// <summary>Central Contact Document Print</summary>
        ContactPrint,

        /// <summary>Central Contact Document Properties</summary>
        ContactProperties,

        /// <summary>Central Contact Send via Email</summary>
        ContactSendviaEmail,

        /// <summary>Central Contact Set Current Version</summary>
        ContactSetCurrentVersion,

        /// <summary>Central Contact Undo Checkout</summary>
        ContactUndoCheckout,

        /// <summary>Central Contact Document Version Log</summary>
        ContactVersions,

        /// <summary>Central Contact Document Publish to Client Portal</summary>
        ContactPublishToClientPortal,

        /// <summary>DM Setups FileStore Settings Tab</summary>
        DMSetUpFileStoreTab,

        /// <summary>DM Setups Document Types Tab</summary>
        DMSetUpDocumentTypesTab,

        /// <summary>DM Setups Applications Tab</summary>
        DMSetUpApplicationsTab,

        /// <summary>DM Setups Default Email Settings Tab</summary>
        DMSetUpEmailSettingsTab,

        /// <summary>DM Setups Document Locations Tab</summary>
        DMSetUpDocumentLocationsTab,

        /// <summary>DM Admin Audit Trail Settings Tab</summary>
        DMSetUpAuditTrailSettingsTab,

        /// <summary>DM Admin Document Extra Lists Tab</summary>
        DmSetUpDocumentExtraListsTab,

        /// <summary>DM Admin Document Extra Fields Tab</summary>
        DMSetUpDocumentExtraFieldsTab,

        /// <summary>DM Admin Filing Cabinets Tab</summary>
        DMSetUpFilingCabinetsTab,

        /// <summary>DM Admin Document View Tab</summary>
        DMSetUpDocumentViewTab,

        /// <summary>DM Admin Employee Settings Tab</summary>
        DMSetUpEmployeeSettingsTab,

        /// <summary>DM Admin Contact Documents Defaults Tab</summary>
        DMSetUpContactDocumentsDefaultsTab
    }

    /// <summary>
    /// Numeric values are explicit, so they stay fixed even if members are reordered or new ones
    /// added.
    /// </summary>
    public enum EmailAttachmentType
    {
        Link = 0,
        Document = 1,
        BasedOnTeamEmail = 2
    }
}
