#pragma warning disable 1591

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("CurrentDocApproveInfoByUserTDSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class CurrentDocApproveInfoByUserTDSet : global::System.Data.DataSet {
        
        public const string COL_DateCreated = "DateCreated";

        public const string COL_AssignmentId = "AssignmentId";

        public const string COL_AssignmentName = "AssignmentName";

        public const string COL_Assignmentcode = "Assignmentcode";

        public const string COL_SendViaPost = "SendViaPost";

        public const string COL_IsApprovalRequired = "IsApprovalRequired";

        public const string COL_CheckedOutBy = "CheckedOutBy";

        public const string COL_CheckedOutByName = "CheckedOutByName";

        public const string COL_CheckedOutTime = "CheckedOutTime";

        public const string COL_CheckedOutMachine = "CheckedOutMachine";

        public const string COL_CheckedOutLocation = "CheckedOutLocation";

        public const string COL_AuthorName = "AuthorName";

        public const string COL_Author = "Author";

        public const string COL_AuthorEmail = "AuthorEmail";

        public const string COL_RequestedById = "RequestedById";

        public const string COL_RequestedByName = "RequestedByName";

        public const string COL_RequestedByEmail = "RequestedByEmail";

        public const string COL_ContactId = "ContactId";

        public const string COL_ContactName = "ContactName";

        public const string COL_PriorityId = "PriorityId";

        public const string COL_Priority = "Priority";

        public const string COL_ClientPartner = "ClientPartner";

        public const string COL_ClientPartnerId = "ClientPartnerId";

        public const string COL_ClientDept = "ClientDept";

        public const string COL_ClientOffice = "ClientOffice";

        public const string COL_ClientCompany = "ClientCompany";

        public const string COL_ApprovalDetailId = "ApprovalDetailId";

        public const string COL_ApprovalHeaderId = "ApprovalHeaderId";

        public const string COL_DocumentId = "DocumentId";

        public const string COL_VersionId = "VersionId";

        public const string COL_DueDate = "DueDate";

        public const string COL_ApproverId = "ApproverId";

        public const string COL_ApproverName = "ApproverName";

        public const string COL_ApproverEmail = "ApproverEmail";

        public const string COL_ApplicationTypeName = "ApplicationTypeName";

        public const string COL_CreatedBy = "CreatedBy";

        public const string COL_CreatedByName = "CreatedByName";

        public const string DETAILS_TABLE_NAME = "Info";

        public const string COL_ReferenceNo = "ReferenceNo";

        public const string COL_Subject = "Subject";

        public const string COL_Title = "Title";

        public const string COL_Status = "Status";

        public const string COL_DocumentStatusId = "DocumentStatusId";

        public const string COL_ModifiedBy = "ModifiedBy";

        public const string COL_ModifiedByName = "ModifiedByName";

        public const string COL_DateModified = "DateModified";

        public const string COL_Trashed = "Trashed";

        public const string COL_LinkStatus = "LinkStatus";

        public const string COL_FileNoteHeaderId = "FileNoteHeaderId";

        public const string COL_AuditDateChanged = "AuditDateChanged";

        private InfoDataTable tableInfo;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CurrentDocApproveInfoByUserTDSet() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        public static CurrentDocApproveInfoByUserTDSet GetMyDocumentAwaitingApproval(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId)
        {         
            return GetDocApprovalinfo('W',employeeId);
        }

        public static CurrentDocApproveInfoByUserTDSet GetMyOutstandingDoc(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId,bool bIncludeFileNote)
        {
            return GetDocApprovalinfo('O', employeeId, bIncludeFileNote);
        }

        public static CurrentDocApproveInfoByUserTDSet GetDocWaitingMyApproval(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId)
        {
            return GetDocApprovalinfo('A', employeeId);
        }

        public static CurrentDocApproveInfoByUserTDSet GetMyDraftEmail(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId)
        {
            return GetDocApprovalinfo('D', employeeId);
        }

        public static CurrentDocApproveInfoByUserTDSet GetMyDocToReview(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId)
        {
            return GetDocApprovalinfo('R', employeeId);
        }

        public static CurrentDocApproveInfoByUserTDSet GetMostRecentlyUsedDocuments(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId, int rowCountToShow, bool editFilter, bool createdFilter, bool newversionFilter, bool checkedinReplaceFilter, bool checkedinNewVerFilter, bool checkedinNewDocFilter, bool trashedFilter, bool viewedFilter, bool otherFilter, bool filterEmployee)
        {
            return GetDocApprovalinfo('U', employeeId, rowCountToShow, editFilter, createdFilter, newversionFilter, checkedinReplaceFilter, checkedinNewVerFilter, checkedinNewDocFilter, trashedFilter, viewedFilter, otherFilter, filterEmployee);
        }
        public static CurrentDocApproveInfoByUserTDSet GetDocApprovalinfo(char mode, VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId) {
            return GetDocApprovalinfo(mode, employeeId, false, 0, false, false, false, false, false, false, false, false, false, true);
        }

        public static CurrentDocApproveInfoByUserTDSet GetDocApprovalinfo(char mode, VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId, int rowCountToShow, bool editFilter, bool createdFilter, bool newversionFilter, bool checkedinReplaceFilter, bool checkedinNewVerFilter, bool checkedinNewDocFilter, bool trashedFilter, bool viewedFilter, bool otherFilter,bool filterEmployee)
        {
            return GetDocApprovalinfo(mode, employeeId, false, rowCountToShow, editFilter, createdFilter, newversionFilter, checkedinReplaceFilter, checkedinNewVerFilter, checkedinNewDocFilter, trashedFilter, viewedFilter, otherFilter, filterEmployee);
        }

        public static CurrentDocApproveInfoByUserTDSet GetDocApprovalinfo(char mode, VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId,bool bincludeFileNote) {
            return GetDocApprovalinfo(mode, employeeId,bincludeFileNote, 0, false, false, false, false, false, false, false, false,false, true);
        }

        public static CurrentDocApproveInfoByUserTDSet GetDocApprovalinfo(char mode, VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId, bool bincludeFileNote, int rowCountToShow, bool editFilter, bool createdFilter, bool newversionFilter, bool checkedinReplaceFilter, bool checkedinNewVerFilter, bool checkedinNewDocFilter, bool trashedFilter, bool viewedFilter, bool otherFilter, bool filterEmployee) {

            CurrentDocApproveInfoByUserTDSet v_dsInfo = new CurrentDocApproveInfoByUserTDSet();

            try {

                System.Data.SqlClient.SqlParameter[] oParams = VALNEVIK.KM.Lib.Core.Data.DAC.GetSpParameterSet(
                    VALNEVIK.KM.BO.DMBusiness.BoInit.DMConnectionString, "DM_pGetCurrentDocApproveInfoByUser");
                oParams[0].Value = mode;
                oParams[1].Value = employeeId.ToInt();
                oParams[2].Value = bincludeFileNote;
                oParams[3].Value = rowCountToShow;
                oParams[4].Value = editFilter;
                oParams[5].Value = createdFilter;
                oParams[6].Value = newversionFilter;
                oParams[7].Value = checkedinReplaceFilter;
                oParams[8].Value = checkedinNewVerFilter;
                oParams[9].Value = checkedinNewDocFilter;
                oParams[10].Value = trashedFilter;
                oParams[11].Value = viewedFilter;
                oParams[12].Value = otherFilter;
                oParams[13].Value = filterEmployee;

                // base connection with new timeout
                string v_ConnectionString =
                        VALNEVIK.KM.Lib.Core.Data.ConnectionStringUtil
                        .SetConnectionTimeout(
                            VALNEVIK.KM.BO.DMBusiness.BoInit.DMConnectionString,
                            VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetSearchSQLTimeout(),
                            false);  

                VALNEVIK.KM.Lib.Core.Data.DAC.ExecSP(v_dsInfo,
                  GetMapping(),
                  v_ConnectionString,
                  "DM_pGetCurrentDocApproveInfoByUser",
                  oParams);
            
            } catch (VALNEVIK.KM.Lib.Core.Data.DACException soqlEx) {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("SqlException CurrentDocApproveInfoByUserTDSet.GetDocApprovalinfo: " + soqlEx.Message);
                throw soqlEx;
            }
            
            return v_dsInfo;
        }

        private static System.Data.Common.DataTableMapping[] GetMapping() {

            // Define Table Mappings.
            System.Data.Common.DataTableMapping[] mappings = new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table", CurrentDocApproveInfoByUserTDSet.DETAILS_TABLE_NAME,                    
                    new System.Data.Common.DataColumnMapping[] {                    
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApprovalDetailId, CurrentDocApproveInfoByUserTDSet.COL_ApprovalDetailId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApprovalHeaderId, CurrentDocApproveInfoByUserTDSet.COL_ApprovalHeaderId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_RequestedById, CurrentDocApproveInfoByUserTDSet.COL_RequestedById),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_RequestedByName, CurrentDocApproveInfoByUserTDSet.COL_RequestedByName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_PriorityId, CurrentDocApproveInfoByUserTDSet.COL_PriorityId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Priority, CurrentDocApproveInfoByUserTDSet.COL_Priority),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_DocumentId, CurrentDocApproveInfoByUserTDSet.COL_DocumentId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_VersionId, CurrentDocApproveInfoByUserTDSet.COL_VersionId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ReferenceNo, CurrentDocApproveInfoByUserTDSet.COL_ReferenceNo),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_DueDate, CurrentDocApproveInfoByUserTDSet.COL_DueDate),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Subject, CurrentDocApproveInfoByUserTDSet.COL_Subject),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_RequestedByEmail, CurrentDocApproveInfoByUserTDSet.COL_RequestedByEmail),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ContactId, CurrentDocApproveInfoByUserTDSet.COL_ContactId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ContactName, CurrentDocApproveInfoByUserTDSet.COL_ContactName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Title, CurrentDocApproveInfoByUserTDSet.COL_Title),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApproverId, CurrentDocApproveInfoByUserTDSet.COL_ApproverId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApproverName, CurrentDocApproveInfoByUserTDSet.COL_ApproverName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApproverEmail, CurrentDocApproveInfoByUserTDSet.COL_ApproverEmail),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ApplicationTypeName, CurrentDocApproveInfoByUserTDSet.COL_ApplicationTypeName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_DateCreated, CurrentDocApproveInfoByUserTDSet.COL_DateCreated),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CreatedBy, CurrentDocApproveInfoByUserTDSet.COL_CreatedBy),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CreatedByName, CurrentDocApproveInfoByUserTDSet.COL_CreatedByName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_AssignmentId, CurrentDocApproveInfoByUserTDSet.COL_AssignmentId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_AssignmentName, CurrentDocApproveInfoByUserTDSet.COL_AssignmentName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Assignmentcode, CurrentDocApproveInfoByUserTDSet.COL_Assignmentcode),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_SendViaPost, CurrentDocApproveInfoByUserTDSet.COL_SendViaPost),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_IsApprovalRequired, CurrentDocApproveInfoByUserTDSet.COL_IsApprovalRequired),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutBy, CurrentDocApproveInfoByUserTDSet.COL_CheckedOutBy),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutByName, CurrentDocApproveInfoByUserTDSet.COL_CheckedOutByName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutTime, CurrentDocApproveInfoByUserTDSet.COL_CheckedOutTime),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutMachine, CurrentDocApproveInfoByUserTDSet.COL_CheckedOutMachine),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutLocation, CurrentDocApproveInfoByUserTDSet.COL_CheckedOutLocation),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_AuthorName, CurrentDocApproveInfoByUserTDSet.COL_AuthorName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_AuthorEmail, CurrentDocApproveInfoByUserTDSet.COL_AuthorEmail),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Author, CurrentDocApproveInfoByUserTDSet.COL_Author),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Status, CurrentDocApproveInfoByUserTDSet.COL_Status),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_DocumentStatusId, CurrentDocApproveInfoByUserTDSet.COL_DocumentStatusId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_LinkStatus, CurrentDocApproveInfoByUserTDSet.COL_LinkStatus),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ClientPartner, CurrentDocApproveInfoByUserTDSet.COL_ClientPartner),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ClientPartnerId, CurrentDocApproveInfoByUserTDSet.COL_ClientPartnerId),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ClientDept, CurrentDocApproveInfoByUserTDSet.COL_ClientDept),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ClientOffice, CurrentDocApproveInfoByUserTDSet.COL_ClientOffice),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ClientCompany, CurrentDocApproveInfoByUserTDSet.COL_ClientCompany),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_AuditDateChanged, CurrentDocApproveInfoByUserTDSet.COL_AuditDateChanged),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_DateModified, CurrentDocApproveInfoByUserTDSet.COL_DateModified),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ModifiedBy, CurrentDocApproveInfoByUserTDSet.COL_ModifiedBy),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_ModifiedByName, CurrentDocApproveInfoByUserTDSet.COL_ModifiedByName),
                        new System.Data.Common.DataColumnMapping(CurrentDocApproveInfoByUserTDSet.COL_Trashed, CurrentDocApproveInfoByUserTDSet.COL_Trashed)})
            };
            return mappings;
        }
            
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected CurrentDocApproveInfoByUserTDSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Info"] != null)) {
                    base.Tables.Add(new InfoDataTable(ds.Tables["Info"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InfoDataTable Info {
            get {
                return this.tableInfo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            CurrentDocApproveInfoByUserTDSet cln = ((CurrentDocApproveInfoByUserTDSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Info"] != null)) {
                    base.Tables.Add(new InfoDataTable(ds.Tables["Info"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableInfo = ((InfoDataTable)(base.Tables["Info"]));
            if ((initTable == true)) {
                if ((this.tableInfo != null)) {
                    this.tableInfo.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "CurrentDocApproveInfoByUserTDSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/CurrentDocApproveInfoByUserTDSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableInfo = new InfoDataTable();
            base.Tables.Add(this.tableInfo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            CurrentDocApproveInfoByUserTDSet ds = new CurrentDocApproveInfoByUserTDSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnApprovalDetailId;
            
            private global::System.Data.DataColumn columnApprovalHeaderId;
            
            private global::System.Data.DataColumn columnDocumentId;
            
            private global::System.Data.DataColumn columnVersionId;
            
            private global::System.Data.DataColumn columnRequestedById;
            
            private global::System.Data.DataColumn columnRequestedByName;
            
            private global::System.Data.DataColumn columnRequestedByEmail;
            
            private global::System.Data.DataColumn columnContactId;
            
            private global::System.Data.DataColumn columnContactName;

            private global::System.Data.DataColumn columnDueDate;

            private global::System.Data.DataColumn columnPriorityId;

            private global::System.Data.DataColumn columnPriority;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnClientPartner;

            private global::System.Data.DataColumn columnClientPartnerId;

            private global::System.Data.DataColumn columnClientDept;

            private global::System.Data.DataColumn columnClientOffice;

            private global::System.Data.DataColumn columnClientCompany;

            private global::System.Data.DataColumn columnSubject;
            
            private global::System.Data.DataColumn columnReferenceNo;
            
            private global::System.Data.DataColumn columnApproverId;
            
            private global::System.Data.DataColumn columnApproverName;
            
            private global::System.Data.DataColumn columnApproverEmail;
            
            private global::System.Data.DataColumn columnApplicationTypeName;

            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnCreatedBy;
            
            private global::System.Data.DataColumn columnCreatedByName;
            
            private global::System.Data.DataColumn columnAssignmentId;
            
            private global::System.Data.DataColumn columnAssignmentName;
            
            private global::System.Data.DataColumn columnAssignmentcode;
            
            private global::System.Data.DataColumn columnSendViaPost;
            
            private global::System.Data.DataColumn columnIsApprovalRequired;
            
            private global::System.Data.DataColumn columnCheckedOutBy;
            
            private global::System.Data.DataColumn columnCheckedOutByName;

            private global::System.Data.DataColumn columnAuthorName;
            
            private global::System.Data.DataColumn columnAuthor;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnDocumentStatusId;
            
            private global::System.Data.DataColumn columnHasError;

            private global::System.Data.DataColumn columnCheckedOutTime;
            
            private global::System.Data.DataColumn columnCheckedOutMachine;
            
            private global::System.Data.DataColumn columnCheckedOutLocation;

            private global::System.Data.DataColumn columnAuthorEmail;
            
            private global::System.Data.DataColumn columnLinkStatus;

            private global::System.Data.DataColumn columnFileNoteHeaderId;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnModifiedBy;

            private global::System.Data.DataColumn columnModifiedByName;

            private global::System.Data.DataColumn columnTrashed;

            private global::System.Data.DataColumn columnAuditDateChanged;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoDataTable() {
                this.TableName = CurrentDocApproveInfoByUserTDSet.DETAILS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApprovalDetailIdColumn {
                get {
                    return this.columnApprovalDetailId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApprovalHeaderIdColumn {
                get {
                    return this.columnApprovalHeaderId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentIdColumn {
                get {
                    return this.columnDocumentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionIdColumn {
                get {
                    return this.columnVersionId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestedByIdColumn {
                get {
                    return this.columnRequestedById;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestedByNameColumn {
                get {
                    return this.columnRequestedByName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequestedByEmailColumn {
                get {
                    return this.columnRequestedByEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContactIdColumn {
                get {
                    return this.columnContactId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContactNameColumn {
                get {
                    return this.columnContactName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityIdColumn {
                get {
                    return this.columnPriorityId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityColumn {
                get {
                    return this.columnPriority;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientPartnerColumn {
                get {
                    return this.columnClientPartner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientPartnerIdColumn {
                get {
                    return this.columnClientPartnerId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientDeptColumn {
                get {
                    return this.columnClientDept;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientOfficeColumn {
                get {
                    return this.columnClientOffice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientCompanyColumn {
                get {
                    return this.columnClientCompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubjectColumn {
                get {
                    return this.columnSubject;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceNoColumn {
                get {
                    return this.columnReferenceNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApproverIdColumn {
                get {
                    return this.columnApproverId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApproverNameColumn {
                get {
                    return this.columnApproverName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApproverEmailColumn {
                get {
                    return this.columnApproverEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApplicationTypeNameColumn {
                get {
                    return this.columnApplicationTypeName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatedByColumn {
                get {
                    return this.columnCreatedBy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatedByNameColumn {
                get {
                    return this.columnCreatedByName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignmentIdColumn {
                get {
                    return this.columnAssignmentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignmentNameColumn {
                get {
                    return this.columnAssignmentName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignmentcodeColumn {
                get {
                    return this.columnAssignmentcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SendViaPostColumn {
                get {
                    return this.columnSendViaPost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsApprovalRequiredColumn {
                get {
                    return this.columnIsApprovalRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckedOutByColumn {
                get {
                    return this.columnCheckedOutBy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckedOutByNameColumn {
                get {
                    return this.columnCheckedOutByName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuthorNameColumn {
                get {
                    return this.columnAuthorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuthorColumn {
                get {
                    return this.columnAuthor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentStatusIdColumn {
                get {
                    return this.columnDocumentStatusId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HasErrorColumn {
                get {
                    return this.columnHasError;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckedOutTimeColumn {
                get {
                    return this.columnCheckedOutTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckedOutMachineColumn {
                get {
                    return this.columnCheckedOutMachine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckedOutLocationColumn {
                get {
                    return this.columnCheckedOutLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuthorEmailColumn {
                get {
                    return this.columnAuthorEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LinkStatusColumn {
                get {
                    return this.columnLinkStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileNoteHeaderIdColumn {
                get {
                    return this.columnFileNoteHeaderId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifiedByColumn {
                get {
                    return this.columnModifiedBy;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifiedByNameColumn {
                get {
                    return this.columnModifiedByName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrashedColumn {
                get {
                    return this.columnTrashed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuditDateChangedColumn {
                get {
                    return this.columnAuditDateChanged;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow this[int index] {
                get {
                    return ((InfoRow)(this.Rows[index]));
                }
            }

            public event InfoRowChangeEventHandler InfoRowChanging;

            public event InfoRowChangeEventHandler InfoRowChanged;

            public event InfoRowChangeEventHandler InfoRowDeleting;

            public event InfoRowChangeEventHandler InfoRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddInfoRow(InfoRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow AddInfoRow(int ApprovalDetailId, int ApprovalHeaderId, int DocumentId, int VersionId, int RequestedById, string RequestedByName, string RequestedByEmail, int ContactId, string ContactName, System.DateTime DueDate, int PriorityId, string Priority, string Title, string ClientPartner, int ClientPartnerId, string ClientDept, string ClientOffice, string ClientCompany, string Subject, string ReferenceNo, int ApproverId, string ApproverName, string ApproverEmail, string ApplicationTypeName, System.DateTime DateCreated, int CreatedBy, string CreatedByName, int AssignmentId, string AssignmentName, string Assignmentcode, bool SendViaPost, bool IsApprovalRequired, int CheckedOutBy, string CheckedOutByName, string AuthorName, int Author, string Status, int DocumentStatusId, bool HasError, System.DateTime CheckedOutTime, string CheckedOutMachine, string CheckedOutLocation, string AuthorEmail, bool LinkStatus, int FileNoteHeaderId, System.DateTime DateModified, int ModifiedBy, string ModifiedByName, string Trashed, System.DateTime AuditDateChanged) {
                InfoRow rowInfoRow = ((InfoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ApprovalDetailId,
                        ApprovalHeaderId,
                        DocumentId,
                        VersionId,
                        RequestedById,
                        RequestedByName,
                        RequestedByEmail,
                        ContactId,
                        ContactName,
                        DueDate,
                        PriorityId,
                        Priority,
                        Title,
                        ClientPartner,
                        ClientPartnerId,
                        ClientDept,
                        ClientOffice,
                        ClientCompany,
                        Subject,
                        ReferenceNo,
                        ApproverId,
                        ApproverName,
                        ApproverEmail,
                        ApplicationTypeName,
                        DateCreated,
                        CreatedBy,
                        CreatedByName,
                        AssignmentId,
                        AssignmentName,
                        Assignmentcode,
                        SendViaPost,
                        IsApprovalRequired,
                        CheckedOutBy,
                        CheckedOutByName,
                        AuthorName,
                        Author,
                        Status,
                        DocumentStatusId,
                        HasError,
                        CheckedOutTime,
                        CheckedOutMachine,
                        CheckedOutLocation,
                        AuthorEmail,
                        LinkStatus,
                        FileNoteHeaderId,
                        DateModified,
                        ModifiedBy,
                        ModifiedByName,
                        Trashed,
                        AuditDateChanged};
                rowInfoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInfoRow);
                return rowInfoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                InfoDataTable cln = ((InfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new InfoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnApprovalDetailId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApprovalDetailId];
                this.columnApprovalHeaderId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApprovalHeaderId];
                this.columnDocumentId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_DocumentId];
                this.columnVersionId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_VersionId];
                this.columnRequestedById = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_RequestedById];
                this.columnRequestedByName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_RequestedByName];
                this.columnRequestedByEmail = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_RequestedByEmail];
                this.columnContactId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ContactId];
                this.columnContactName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ContactName];
                this.columnDueDate = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_DueDate];
                this.columnPriorityId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_PriorityId];
                this.columnPriority = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Priority];
                this.columnTitle = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Title];
                this.columnClientPartner = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ClientPartner];
                this.columnClientPartnerId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ClientPartnerId];
                this.columnClientDept = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ClientDept];
                this.columnClientOffice = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ClientOffice];
                this.columnClientCompany = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ClientCompany];
                this.columnSubject = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Subject];
                this.columnReferenceNo = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ReferenceNo];
                this.columnApproverId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApproverId];
                this.columnApproverName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApproverName];
                this.columnApproverEmail = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApproverEmail];
                this.columnApplicationTypeName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ApplicationTypeName];
                this.columnDateCreated = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_DateCreated];
                this.columnCreatedBy = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CreatedBy];
                this.columnCreatedByName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CreatedByName];
                this.columnAssignmentId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_AssignmentId];
                this.columnAssignmentName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_AssignmentName];
                this.columnAssignmentcode = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Assignmentcode];
                this.columnSendViaPost = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_SendViaPost];
                this.columnIsApprovalRequired = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_IsApprovalRequired];
                this.columnCheckedOutBy = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CheckedOutBy];
                this.columnCheckedOutByName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CheckedOutByName];
                this.columnAuthorName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_AuthorName];
                this.columnAuthor = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Author];
                this.columnStatus = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Status];
                this.columnDocumentStatusId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_DocumentStatusId];
                this.columnHasError = base.Columns["HasError"];
                this.columnCheckedOutTime = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CheckedOutTime];
                this.columnCheckedOutMachine = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CheckedOutMachine];
                this.columnCheckedOutLocation = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_CheckedOutLocation];
                this.columnAuthorEmail = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_AuthorEmail];
                this.columnLinkStatus = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_LinkStatus];
                this.columnFileNoteHeaderId = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_FileNoteHeaderId];
                this.columnDateModified = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_DateModified];
                this.columnModifiedBy = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ModifiedBy];
                this.columnModifiedByName = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_ModifiedByName];
                this.columnTrashed = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_Trashed];
                this.columnAuditDateChanged = base.Columns[CurrentDocApproveInfoByUserTDSet.COL_AuditDateChanged];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnApprovalDetailId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApprovalDetailId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalDetailId);
                this.columnApprovalHeaderId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApprovalHeaderId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalHeaderId);
                this.columnDocumentId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_DocumentId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentId);
                this.columnVersionId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_VersionId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionId);
                this.columnRequestedById = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_RequestedById, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedById);
                this.columnRequestedByName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_RequestedByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedByName);
                this.columnRequestedByEmail = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_RequestedByEmail, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedByEmail);
                this.columnContactId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ContactId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnContactName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ContactName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactName);
                this.columnDueDate = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_DueDate, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnPriorityId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_PriorityId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriorityId);
                this.columnPriority = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Priority, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriority);
                this.columnTitle = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Title, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnClientPartner = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ClientPartner, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientPartner);
                this.columnClientPartnerId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ClientPartnerId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientPartnerId);
                this.columnClientDept = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ClientDept, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientDept);
                this.columnClientOffice = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ClientOffice, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientOffice);
                this.columnClientCompany = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ClientCompany, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientCompany);
                this.columnSubject = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Subject, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubject);
                this.columnReferenceNo = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ReferenceNo, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceNo);
                this.columnApproverId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApproverId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverId);
                this.columnApproverName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApproverName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverName);
                this.columnApproverEmail = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApproverEmail, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverEmail);
                this.columnApplicationTypeName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ApplicationTypeName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicationTypeName);
                this.columnDateCreated = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_DateCreated, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedBy = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CreatedBy, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedBy);
                this.columnCreatedByName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CreatedByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnAssignmentId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_AssignmentId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentId);
                this.columnAssignmentName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_AssignmentName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentName);
                this.columnAssignmentcode = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Assignmentcode, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentcode);
                this.columnSendViaPost = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_SendViaPost, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendViaPost);
                this.columnIsApprovalRequired = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_IsApprovalRequired, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsApprovalRequired);
                this.columnCheckedOutBy = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutBy, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnAuthorName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_AuthorName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorName);
                this.columnAuthor = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Author, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthor);
                this.columnStatus = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Status, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDocumentStatusId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_DocumentStatusId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentStatusId);
                this.columnHasError = new global::System.Data.DataColumn("HasError", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasError);
                this.columnCheckedOutTime = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutTime, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutMachine = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutMachine, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnCheckedOutLocation = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_CheckedOutLocation, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnAuthorEmail = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_AuthorEmail, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorEmail);
                this.columnLinkStatus = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_LinkStatus, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkStatus);
                this.columnFileNoteHeaderId = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_FileNoteHeaderId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileNoteHeaderId);
                this.columnDateModified = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_DateModified, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnModifiedBy = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ModifiedBy, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedBy);
                this.columnModifiedByName = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_ModifiedByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedByName);
                this.columnTrashed = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_Trashed, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrashed);
                this.columnAuditDateChanged = new global::System.Data.DataColumn(CurrentDocApproveInfoByUserTDSet.COL_AuditDateChanged, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditDateChanged);
                this.columnDocumentId.AllowDBNull = false;
                this.columnVersionId.AllowDBNull = false;
                this.columnContactId.AllowDBNull = false;
                this.columnContactName.AllowDBNull = false;
                this.columnTitle.AllowDBNull = false;
                this.columnReferenceNo.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnLinkStatus.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow NewInfoRow() {
                return ((InfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InfoRowChanged != null)) {
                    this.InfoRowChanged(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InfoRowChanging != null)) {
                    this.InfoRowChanging(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InfoRowDeleted != null)) {
                    this.InfoRowDeleted(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InfoRowDeleting != null)) {
                    this.InfoRowDeleting(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveInfoRow(InfoRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CurrentDocApproveInfoByUserTDSet ds = new CurrentDocApproveInfoByUserTDSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "InfoDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InfoRow : global::System.Data.DataRow {
            
            private InfoDataTable tableInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInfo = ((InfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApprovalDetailId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.ApprovalDetailIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApprovalDetailId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApprovalDetailIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApprovalHeaderId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.ApprovalHeaderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApprovalHeaderId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApprovalHeaderIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentId {
                get {
                    return ((int)(this[this.tableInfo.DocumentIdColumn]));
                }
                set {
                    this[this.tableInfo.DocumentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VersionId {
                get {
                    return ((int)(this[this.tableInfo.VersionIdColumn]));
                }
                set {
                    this[this.tableInfo.VersionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RequestedById {
                get {
                    try {
                        return ((int)(this[this.tableInfo.RequestedByIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedById\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.RequestedByIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RequestedByName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.RequestedByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedByName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.RequestedByNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RequestedByEmail {
                get {
                    try {
                        return ((string)(this[this.tableInfo.RequestedByEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedByEmail\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.RequestedByEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContactId {
                get {
                    return ((int)(this[this.tableInfo.ContactIdColumn]));
                }
                set {
                    this[this.tableInfo.ContactIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactName {
                get {
                    return ((string)(this[this.tableInfo.ContactNameColumn]));
                }
                set {
                    this[this.tableInfo.ContactNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInfo.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PriorityId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.PriorityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PriorityId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.PriorityIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Priority {
                get {
                    try {
                        return ((string)(this[this.tableInfo.PriorityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Priority\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.PriorityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    return ((string)(this[this.tableInfo.TitleColumn]));
                }
                set {
                    this[this.tableInfo.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientPartner {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ClientPartnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientPartner\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ClientPartnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ClientPartnerId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.ClientPartnerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientPartnerId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ClientPartnerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientDept {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ClientDeptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientDept\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ClientDeptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientOffice {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ClientOfficeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientOffice\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ClientOfficeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientCompany {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ClientCompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientCompany\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ClientCompanyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Subject {
                get {
                    try {
                        return ((string)(this[this.tableInfo.SubjectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Subject\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.SubjectColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceNo {
                get {
                    return ((string)(this[this.tableInfo.ReferenceNoColumn]));
                }
                set {
                    this[this.tableInfo.ReferenceNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApproverId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.ApproverIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApproverIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApproverName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ApproverNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApproverNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApproverEmail {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ApproverEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverEmail\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApproverEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplicationTypeName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ApplicationTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplicationTypeName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ApplicationTypeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableInfo.DateCreatedColumn]));
                }
                set {
                    this[this.tableInfo.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CreatedBy {
                get {
                    try {
                        return ((int)(this[this.tableInfo.CreatedByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatedBy\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CreatedByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatedByName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.CreatedByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatedByName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CreatedByNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AssignmentId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.AssignmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssignmentId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AssignmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AssignmentName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AssignmentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssignmentName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AssignmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Assignmentcode {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AssignmentcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Assignmentcode\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AssignmentcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SendViaPost {
                get {
                    try {
                        return ((bool)(this[this.tableInfo.SendViaPostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SendViaPost\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.SendViaPostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalRequired {
                get {
                    try {
                        return ((bool)(this[this.tableInfo.IsApprovalRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsApprovalRequired\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.IsApprovalRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CheckedOutBy {
                get {
                    try {
                        return ((int)(this[this.tableInfo.CheckedOutByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutBy\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CheckedOutByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutByName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.CheckedOutByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutByName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CheckedOutByNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuthorName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AuthorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuthorName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AuthorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Author {
                get {
                    try {
                        return ((int)(this[this.tableInfo.AuthorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Author\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AuthorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableInfo.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentStatusId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.DocumentStatusIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentStatusId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.DocumentStatusIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasError {
                get {
                    try {
                        return ((bool)(this[this.tableInfo.HasErrorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HasError\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.HasErrorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CheckedOutTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInfo.CheckedOutTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutTime\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CheckedOutTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutMachine {
                get {
                    try {
                        return ((string)(this[this.tableInfo.CheckedOutMachineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutMachine\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CheckedOutMachineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutLocation {
                get {
                    try {
                        return ((string)(this[this.tableInfo.CheckedOutLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutLocation\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.CheckedOutLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuthorEmail {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AuthorEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuthorEmail\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AuthorEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LinkStatus {
                get {
                    return ((bool)(this[this.tableInfo.LinkStatusColumn]));
                }
                set {
                    this[this.tableInfo.LinkStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FileNoteHeaderId {
                get {
                    try {
                        return ((int)(this[this.tableInfo.FileNoteHeaderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileNoteHeaderId\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.FileNoteHeaderIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInfo.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModifiedBy {
                get {
                    try {
                        return ((int)(this[this.tableInfo.ModifiedByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifiedBy\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ModifiedByColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifiedByName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.ModifiedByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifiedByName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.ModifiedByNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Trashed {
                get {
                    try {
                        return ((string)(this[this.tableInfo.TrashedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Trashed\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.TrashedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime AuditDateChanged {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInfo.AuditDateChangedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuditDateChanged\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AuditDateChangedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalDetailIdNull() {
                return this.IsNull(this.tableInfo.ApprovalDetailIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApprovalDetailIdNull() {
                this[this.tableInfo.ApprovalDetailIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalHeaderIdNull() {
                return this.IsNull(this.tableInfo.ApprovalHeaderIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApprovalHeaderIdNull() {
                this[this.tableInfo.ApprovalHeaderIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByIdNull() {
                return this.IsNull(this.tableInfo.RequestedByIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByIdNull() {
                this[this.tableInfo.RequestedByIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByNameNull() {
                return this.IsNull(this.tableInfo.RequestedByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByNameNull() {
                this[this.tableInfo.RequestedByNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByEmailNull() {
                return this.IsNull(this.tableInfo.RequestedByEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByEmailNull() {
                this[this.tableInfo.RequestedByEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableInfo.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableInfo.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityIdNull() {
                return this.IsNull(this.tableInfo.PriorityIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityIdNull() {
                this[this.tableInfo.PriorityIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityNull() {
                return this.IsNull(this.tableInfo.PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityNull() {
                this[this.tableInfo.PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientPartnerNull() {
                return this.IsNull(this.tableInfo.ClientPartnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientPartnerNull() {
                this[this.tableInfo.ClientPartnerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientPartnerIdNull() {
                return this.IsNull(this.tableInfo.ClientPartnerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientPartnerIdNull() {
                this[this.tableInfo.ClientPartnerIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientDeptNull() {
                return this.IsNull(this.tableInfo.ClientDeptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientDeptNull() {
                this[this.tableInfo.ClientDeptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientOfficeNull() {
                return this.IsNull(this.tableInfo.ClientOfficeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientOfficeNull() {
                this[this.tableInfo.ClientOfficeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientCompanyNull() {
                return this.IsNull(this.tableInfo.ClientCompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientCompanyNull() {
                this[this.tableInfo.ClientCompanyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubjectNull() {
                return this.IsNull(this.tableInfo.SubjectColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubjectNull() {
                this[this.tableInfo.SubjectColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverIdNull() {
                return this.IsNull(this.tableInfo.ApproverIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverIdNull() {
                this[this.tableInfo.ApproverIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverNameNull() {
                return this.IsNull(this.tableInfo.ApproverNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverNameNull() {
                this[this.tableInfo.ApproverNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverEmailNull() {
                return this.IsNull(this.tableInfo.ApproverEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverEmailNull() {
                this[this.tableInfo.ApproverEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplicationTypeNameNull() {
                return this.IsNull(this.tableInfo.ApplicationTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplicationTypeNameNull() {
                this[this.tableInfo.ApplicationTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatedByNull() {
                return this.IsNull(this.tableInfo.CreatedByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatedByNull() {
                this[this.tableInfo.CreatedByColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatedByNameNull() {
                return this.IsNull(this.tableInfo.CreatedByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatedByNameNull() {
                this[this.tableInfo.CreatedByNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentIdNull() {
                return this.IsNull(this.tableInfo.AssignmentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentIdNull() {
                this[this.tableInfo.AssignmentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentNameNull() {
                return this.IsNull(this.tableInfo.AssignmentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentNameNull() {
                this[this.tableInfo.AssignmentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentcodeNull() {
                return this.IsNull(this.tableInfo.AssignmentcodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentcodeNull() {
                this[this.tableInfo.AssignmentcodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSendViaPostNull() {
                return this.IsNull(this.tableInfo.SendViaPostColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSendViaPostNull() {
                this[this.tableInfo.SendViaPostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsApprovalRequiredNull() {
                return this.IsNull(this.tableInfo.IsApprovalRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsApprovalRequiredNull() {
                this[this.tableInfo.IsApprovalRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutByNull() {
                return this.IsNull(this.tableInfo.CheckedOutByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutByNull() {
                this[this.tableInfo.CheckedOutByColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutByNameNull() {
                return this.IsNull(this.tableInfo.CheckedOutByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutByNameNull() {
                this[this.tableInfo.CheckedOutByNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorNameNull() {
                return this.IsNull(this.tableInfo.AuthorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorNameNull() {
                this[this.tableInfo.AuthorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorNull() {
                return this.IsNull(this.tableInfo.AuthorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorNull() {
                this[this.tableInfo.AuthorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableInfo.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableInfo.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentStatusIdNull() {
                return this.IsNull(this.tableInfo.DocumentStatusIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentStatusIdNull() {
                this[this.tableInfo.DocumentStatusIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHasErrorNull() {
                return this.IsNull(this.tableInfo.HasErrorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHasErrorNull() {
                this[this.tableInfo.HasErrorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutTimeNull() {
                return this.IsNull(this.tableInfo.CheckedOutTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutTimeNull() {
                this[this.tableInfo.CheckedOutTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutMachineNull() {
                return this.IsNull(this.tableInfo.CheckedOutMachineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutMachineNull() {
                this[this.tableInfo.CheckedOutMachineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutLocationNull() {
                return this.IsNull(this.tableInfo.CheckedOutLocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutLocationNull() {
                this[this.tableInfo.CheckedOutLocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorEmailNull() {
                return this.IsNull(this.tableInfo.AuthorEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorEmailNull() {
                this[this.tableInfo.AuthorEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileNoteHeaderIdNull() {
                return this.IsNull(this.tableInfo.FileNoteHeaderIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileNoteHeaderIdNull() {
                this[this.tableInfo.FileNoteHeaderIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableInfo.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableInfo.DateModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifiedByNull() {
                return this.IsNull(this.tableInfo.ModifiedByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifiedByNull() {
                this[this.tableInfo.ModifiedByColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifiedByNameNull() {
                return this.IsNull(this.tableInfo.ModifiedByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifiedByNameNull() {
                this[this.tableInfo.ModifiedByNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTrashedNull() {
                return this.IsNull(this.tableInfo.TrashedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTrashedNull() {
                this[this.tableInfo.TrashedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuditDateChangedNull() {
                return this.IsNull(this.tableInfo.AuditDateChangedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuditDateChangedNull() {
                this[this.tableInfo.AuditDateChangedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InfoRowChangeEvent : global::System.EventArgs {
            
            private InfoRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRowChangeEvent(InfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void InfoRowChangeEventHandler(object sender, InfoRowChangeEvent e);
    }
}

#pragma warning restore 1591
