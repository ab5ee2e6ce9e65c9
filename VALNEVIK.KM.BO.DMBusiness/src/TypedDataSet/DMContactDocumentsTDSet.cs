namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {
    using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
    using VALNEVIK.KM.Lib.Core;
    using VALNEVIK.KM.Lib.Core.Data;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("DMContactDocumentsTDSet")]
    [HelpKeyword("vs.data.DataSet")]
    [DesignerCategory("code")]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DMContactDocumentsTDSet : DataSet
    {
        public const string DOC_TABLE_NAME = "Document";

        public const string COL_DOCUMENTID = "DocumentID";

        public const string COL_REFERENCENO = "ReferenceNo";

        public const string COL_CLIENT = "Client";

        public const string COL_DOCUMENT_TITLE = "Document Title";

        public const string COL_AUTHOR = "Author";

        public const string COL_ASSIGNMENT_CODE = "Assignment Code";

        public const string COL_CLIENT_PARTNER = "Client Partner";

        public const string COL_CLIENT_DEPT = "Client Dept";

        public const string COL_CLIENT_OFFICE = "Client Office";

        public const string COL_CLIENT_COMPANY = "Client Company";

        public const string COL_APP_STATUS = "Status";

        public const string COL_APPLICATION_TYPE_NAME = "ApplicationTypeName";

        public const string COL_ASSIGNMENT_NAMERIGHT = "AssignmentNameRight";

        public const string COL_CLIENTSUPPLIER_CODE = "ClientSupplierCode";

        public const string COL_DOCUMENTTYPE_DESC = "DocumentTypeDescription";

        public const string COL_VERSION = "Version";

        public const string COL_CheckedOutBy = "CheckedOutBy";

        public const string COL_CheckedOutByName = "CheckedOutByName";

        public const string COL_CheckedOutTime = "CheckedOutTime";

        public const string COL_CheckedOutMachine = "CheckedOutMachine";

        public const string COL_CheckedOutLocation = "CheckedOutLocation";

        public const string COL_FILENOTEHEADER_ID = "FileNoteHeaderId";

        public const string COL_FILENOTEHEADER_SUBJECT = "FileNoteHeaderSubject";

        public const string COL_CreatedByName = "CreatedByName";

        public const string COL_DATECREATED = "DateCreated";

        public const string COL_FilingCabinetId = "FilingCabinetId";

        public const string COL_FilingCabinetName = "FilingCabinetName";

        public const string COL_CONTACTID = "ContactID";

        public const string COL_LINKSTATUS = "LinkStatus";

        public const string COL_STANDARD = "Standard";

        public const string COL_SENT = "Sent";

        public const string COL_SENTDATE = "SentDate";

        public const string COL_ISAPPROVALREQUIRED = "IsApprovalRequired";

        public const string COL_ISSOURCEOUTBOUND = "IsSourceOutbound";

        public const string COL_ISARCHIVED = "IsArchived";

        public const string COL_ASSIGNMENTID = "AssignmentId";

        public const string COL_AUTHORID = "AuthorID";

        public const string COL_CREATEDBYID = "CreatedById";

        public const string COL_DATEMODIFIED = "DateModified";

        public const string COL_MODIFIED_BY = "ModifiedBy";

        public const string COL_MODIFIED_BY_NAME = "ModifiedByName";

        public const string COL_SENT_STATUS = "Sent_Status";

        public const string COL_ISAPPROVALREQUIRED_STATUS = "IsApprovalRequired_Status";

        public const string COL_RELATIONSHIPTYPE = "RelationshipType";

        public const string COL_PORTALFILEID = "PortalFileId";

        public const string COL_PUBLISHEDONLINE = "PublishedOnline";

        public const string COL_PUBLISHEDONLINESTATUS = "PublishedOnlineStatus";

        public const string COL_ANYVERSIONPUBLISHEDONLINE = "AnyVersionPublishedOnline";

        public const string COL_ONLINESTOREFILEID = "OnlineStoreFileId";

        public const string COL_ONLINESTOREFILECATEGORY = "OnlineStoreFileCategory";

        public const string COL_ONLINEFILEDELETED = "OnlineStoreFileDeleted";

        public const string COL_ExtraValue_1 = "ExtraValue_1";

        public const string COL_ExtraValue_2 = "ExtraValue_2";

        public const string COL_ExtraValue_3 = "ExtraValue_3";

        public const string COL_ExtraValue_4 = "ExtraValue_4";

        public const string COL_ExtraValue_5 = "ExtraValue_5";

        public const string COL_ExtraValue_6 = "ExtraValue_6";

        public const string COL_ExtraValue_7 = "ExtraValue_7";

        public const string COL_ExtraValue_8 = "ExtraValue_8";

        public const string COL_ExtraValue_9 = "ExtraValue_9";

        public const string COL_ExtraValue_10 = "ExtraValue_10";

        public const string COL_ExtraValue_11 = "ExtraValue_11";

        public const string COL_ExtraValue_12 = "ExtraValue_12";

        public const string COL_ExtraValue_13 = "ExtraValue_13";

        public const string COL_ExtraValue_14 = "ExtraValue_14";

        public const string COL_ExtraValue_15 = "ExtraValue_15";

        public const string COL_ExtraValue_16 = "ExtraValue_16";

        public const string COL_ExtraValue_17 = "ExtraValue_17";

        public const string COL_ExtraValue_18 = "ExtraValue_18";

        public const string COL_ExtraValue_19 = "ExtraValue_19";

        public const string COL_ExtraValue_20 = "ExtraValue_20";

        public const string COL_ExtraValue_21 = "ExtraValue_21";

        public const string COL_ExtraValue_22 = "ExtraValue_22";

        public const string COL_ExtraValue_23 = "ExtraValue_23";

        public const string COL_ExtraValue_24 = "ExtraValue_24";

        public const string COL_ExtraValue_25 = "ExtraValue_25";

        public const string COL_ExtraValue_26 = "ExtraValue_26";

        public const string COL_ExtraValue_27 = "ExtraValue_27";

        public const string COL_ExtraValue_28 = "ExtraValue_28";

        public const string COL_ExtraValue_29 = "ExtraValue_29";

        public const string COL_ExtraValue_30 = "ExtraValue_30";

        private DocumentDataTable tableDocument;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [DebuggerNonUserCode()]
        public DMContactDocumentsTDSet() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        public static DMContactDocumentsTDSet GetDocuments(BePrimaryKey conatctId, BePrimaryKey assignmentId, BePrimaryKey extraFieldViewId, bool bIncludeArchived, DateTime dtCreatedUpto, bool bIncAssociateContactDoc, BePrimaryKey curEmployeeLoginId, string searchText, int selDocumentID, int selDocVerID, bool bIncludeExtraFields) {
            DMContactDocumentsTDSet dmContactDocumentsTDSet = new DMContactDocumentsTDSet();
            try {
                System.String author = System.String.Empty, client = System.String.Empty, assignmentcode = System.String.Empty, documenttitle = System.String.Empty;

                if (searchText.Trim().Length > 0) {
                    string[] searchValue = searchText.Split(' ');

                    for (int i = 0; i < searchValue.Length; i++) {
                        switch (i) {
                            case 0:
                                documenttitle = searchValue[0].ToString();
                                break;

                            case 1:
                                author = searchValue[1].ToString();
                                break;

                            case 2:
                                assignmentcode = searchValue[2].ToString();
                                break;

                            case 3:
                                client = searchValue[3].ToString();
                                break;
                        }
                    }
                }

                SqlParameter[] parms = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetContactDocuments");
                if (conatctId.IsNull()) {
                    parms[0].Value = DBNull.Value;
                } else {
                    parms[0].Value = conatctId.ToInt();
                }
                if (assignmentId.IsNull()) {
                    parms[1].Value = DBNull.Value;
                } else {
                    parms[1].Value = assignmentId.ToInt();
                }
                parms[2].Value = extraFieldViewId.ToInt();
                parms[3].Value = bIncludeArchived;
                parms[4].Value = string.Format("{0:dd/MM/yyyy}", dtCreatedUpto);
                parms[5].Value = bIncAssociateContactDoc;
                parms[6].Value = curEmployeeLoginId.ToInt();
                parms[7].Value = selDocumentID;
                parms[8].Value = selDocVerID;
                parms[9].Value = documenttitle;
                parms[10].Value = author;
                parms[11].Value = assignmentcode;
                parms[12].Value = client;
                parms[13].Value = bIncludeExtraFields;

                string sqlConn = ConnectionStringUtil.SetConnectionTimeout(BoInit.DMConnectionString, DMConfiguration.GetSearchSQLTimeout(), false);

                DAC.ExecSP(dmContactDocumentsTDSet, GetMapping(), sqlConn, "DM_pGetContactDocuments", parms);

            } catch (DACException ex) {
                ValnevikLog.Debug("SqlException DMContactDocumentsTDSet.GetDocuments: " + ex.Message);
                throw ex;
            }

            return dmContactDocumentsTDSet;
        }

        public void CopyRowData(DocumentRow copyFromRow, DocumentRow copyToRow) {
            int nCount = this.Document.Columns.Count;

            copyToRow.BeginEdit();
            for (int i = 0; i < nCount; i++) {
                copyToRow[i] = copyFromRow[i];
            }
            copyToRow.AcceptChanges();
        }

        private static DataTableMapping[] GetMapping() {
            DataTableMapping[] tableMapping = new DataTableMapping[] {new DataTableMapping("Table", DOC_TABLE_NAME, new DataColumnMapping[] {new DataColumnMapping(COL_DOCUMENTID, COL_DOCUMENTID), new DataColumnMapping(COL_REFERENCENO, COL_REFERENCENO),
                        new DataColumnMapping(COL_CLIENT, COL_CLIENT), new DataColumnMapping(COL_DOCUMENT_TITLE, COL_DOCUMENT_TITLE), new DataColumnMapping(COL_AUTHOR, COL_AUTHOR), new DataColumnMapping(COL_ASSIGNMENT_CODE, COL_ASSIGNMENT_CODE),
                        new DataColumnMapping(COL_CLIENT_PARTNER, COL_CLIENT_PARTNER), new DataColumnMapping(COL_CLIENT_DEPT, COL_CLIENT_DEPT), new DataColumnMapping(COL_CLIENT_OFFICE, COL_CLIENT_OFFICE), new DataColumnMapping(COL_CLIENT_COMPANY, COL_CLIENT_COMPANY),
                        new DataColumnMapping(COL_APP_STATUS, COL_APP_STATUS), new DataColumnMapping(COL_APPLICATION_TYPE_NAME, COL_APPLICATION_TYPE_NAME), new DataColumnMapping(COL_ASSIGNMENT_NAMERIGHT, COL_ASSIGNMENT_NAMERIGHT),
                        new DataColumnMapping(COL_CLIENTSUPPLIER_CODE, COL_CLIENTSUPPLIER_CODE), new DataColumnMapping(COL_DOCUMENTTYPE_DESC, COL_DOCUMENTTYPE_DESC), new DataColumnMapping(COL_VERSION, COL_VERSION), new DataColumnMapping(COL_CheckedOutBy, COL_CheckedOutBy),
                        new DataColumnMapping(COL_CheckedOutByName, COL_CheckedOutByName), new DataColumnMapping(COL_CheckedOutTime, COL_CheckedOutTime), new DataColumnMapping(COL_CheckedOutMachine, COL_CheckedOutMachine), new DataColumnMapping(COL_CheckedOutLocation, COL_CheckedOutLocation),
                        new DataColumnMapping(COL_FILENOTEHEADER_ID, COL_FILENOTEHEADER_ID), new DataColumnMapping(COL_CreatedByName, COL_CreatedByName), new DataColumnMapping(COL_CREATEDBYID, COL_CREATEDBYID), new DataColumnMapping(COL_DATECREATED, COL_DATECREATED),
                        new DataColumnMapping(COL_CONTACTID, COL_CONTACTID), new DataColumnMapping(COL_LINKSTATUS, COL_LINKSTATUS), new DataColumnMapping(COL_STANDARD, COL_STANDARD), new DataColumnMapping(COL_SENT, COL_SENT),
                        new DataColumnMapping(COL_SENTDATE, COL_SENTDATE), new DataColumnMapping(COL_ISAPPROVALREQUIRED, COL_ISAPPROVALREQUIRED), new DataColumnMapping(COL_ISSOURCEOUTBOUND, COL_ISSOURCEOUTBOUND), new DataColumnMapping(COL_FilingCabinetId, COL_FilingCabinetId),
                        new DataColumnMapping(COL_FilingCabinetName, COL_FilingCabinetName), new DataColumnMapping(COL_ISARCHIVED, COL_ISARCHIVED), new DataColumnMapping(COL_ASSIGNMENTID, COL_ASSIGNMENTID), new DataColumnMapping(COL_AUTHORID, COL_AUTHORID),
                        new DataColumnMapping(COL_DATEMODIFIED, COL_DATEMODIFIED), new DataColumnMapping(COL_MODIFIED_BY, COL_MODIFIED_BY), new DataColumnMapping(COL_MODIFIED_BY_NAME, COL_MODIFIED_BY_NAME), new DataColumnMapping(COL_SENT_STATUS, COL_SENT_STATUS),
                        new DataColumnMapping(COL_ISAPPROVALREQUIRED_STATUS, COL_ISAPPROVALREQUIRED_STATUS), new DataColumnMapping(COL_RELATIONSHIPTYPE, COL_RELATIONSHIPTYPE), new DataColumnMapping(COL_PORTALFILEID, COL_PORTALFILEID),
                        new DataColumnMapping(COL_PUBLISHEDONLINE, COL_PUBLISHEDONLINE), new DataColumnMapping(COL_PUBLISHEDONLINESTATUS, COL_PUBLISHEDONLINESTATUS), new DataColumnMapping(COL_ANYVERSIONPUBLISHEDONLINE, COL_ANYVERSIONPUBLISHEDONLINE),
                        new DataColumnMapping(COL_ONLINESTOREFILEID, COL_ONLINESTOREFILEID), new DataColumnMapping(COL_ONLINESTOREFILECATEGORY, COL_ONLINESTOREFILECATEGORY), new DataColumnMapping(COL_ONLINEFILEDELETED, COL_ONLINEFILEDELETED), new DataColumnMapping(COL_ExtraValue_1, COL_ExtraValue_1), new DataColumnMapping(COL_ExtraValue_2, COL_ExtraValue_2), new DataColumnMapping(COL_ExtraValue_3, COL_ExtraValue_3), new DataColumnMapping(COL_ExtraValue_4, COL_ExtraValue_4),
                        new DataColumnMapping(COL_ExtraValue_5, COL_ExtraValue_5), new DataColumnMapping(COL_ExtraValue_6, COL_ExtraValue_6), new DataColumnMapping(COL_ExtraValue_7, COL_ExtraValue_7), new DataColumnMapping(COL_ExtraValue_8, COL_ExtraValue_8),
                        new DataColumnMapping(COL_ExtraValue_9, COL_ExtraValue_9), new DataColumnMapping(COL_ExtraValue_10, COL_ExtraValue_10), new DataColumnMapping(COL_ExtraValue_11, COL_ExtraValue_11), new DataColumnMapping(COL_ExtraValue_12, COL_ExtraValue_12),
                        new DataColumnMapping(COL_ExtraValue_13, COL_ExtraValue_13), new DataColumnMapping(COL_ExtraValue_14, COL_ExtraValue_14), new DataColumnMapping(COL_ExtraValue_15, COL_ExtraValue_15), new DataColumnMapping(COL_ExtraValue_16, COL_ExtraValue_16),
                        new DataColumnMapping(COL_ExtraValue_17, COL_ExtraValue_17), new DataColumnMapping(COL_ExtraValue_18, COL_ExtraValue_18), new DataColumnMapping(COL_ExtraValue_19, COL_ExtraValue_19), new DataColumnMapping(COL_ExtraValue_20, COL_ExtraValue_20),
                        new DataColumnMapping(COL_ExtraValue_21, COL_ExtraValue_21), new DataColumnMapping(COL_ExtraValue_22, COL_ExtraValue_22), new DataColumnMapping(COL_ExtraValue_23, COL_ExtraValue_23), new DataColumnMapping(COL_ExtraValue_24, COL_ExtraValue_24),
                        new DataColumnMapping(COL_ExtraValue_25, COL_ExtraValue_25), new DataColumnMapping(COL_ExtraValue_26, COL_ExtraValue_26), new DataColumnMapping(COL_ExtraValue_27, COL_ExtraValue_27), new DataColumnMapping(COL_ExtraValue_28, COL_ExtraValue_28),
                        new DataColumnMapping(COL_ExtraValue_29, COL_ExtraValue_29), new DataColumnMapping(COL_ExtraValue_30, COL_ExtraValue_30)})};

            return tableMapping;
        }

        [DebuggerNonUserCode()]
        protected DMContactDocumentsTDSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables[DOC_TABLE_NAME] != null)) {
                    base.Tables.Add(new DocumentDataTable(ds.Tables[DOC_TABLE_NAME]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [Browsable(false)]
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DocumentDataTable Document {
            get {
                return this.tableDocument;
            }
        }

        [Browsable(true)]
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        public override DataSet Clone() {
            DMContactDocumentsTDSet cln = ((DMContactDocumentsTDSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables[DOC_TABLE_NAME] != null)) {
                    base.Tables.Add(new DocumentDataTable(ds.Tables[DOC_TABLE_NAME]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [DebuggerNonUserCode()]
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [DebuggerNonUserCode()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableDocument = ((DocumentDataTable)(base.Tables[DOC_TABLE_NAME]));
            if ((initTable == true)) {
                if ((this.tableDocument != null)) {
                    this.tableDocument.InitVars();
                }
            }
        }

        [DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "DMContactDocumentsTDSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DMContactDocumentsTDSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableDocument = new DocumentDataTable();
            base.Tables.Add(this.tableDocument);
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeDocument() {
            return false;
        }

        [DebuggerNonUserCode()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            DMContactDocumentsTDSet ds = new DMContactDocumentsTDSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                try {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((XmlSchema)(schemas.Current));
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
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentDataTable : TypedTableBase<DocumentRow> {
            
            private DataColumn columnDocumentID;
            
            private DataColumn columnReferenceNo;
            
            private DataColumn columnClient;
            
            private DataColumn columnDocument_Title;
            
            private DataColumn columnAuthor;
            
            private DataColumn columnAssignment_Code;
            
            private DataColumn columnClient_Partner;
            
            private DataColumn columnClient_Dept;
            
            private DataColumn columnClient_Office;
            
            private DataColumn columnClient_Company;
            
            private DataColumn columnStatus;
            
            private DataColumn columnApplicationTypeName;
            
            private DataColumn columnAssignmentNameRight;
            
            private DataColumn columnClientSupplierCode;
            
            private DataColumn columnDocumentTypeDescription;
            
            private DataColumn columnCreatedByName;
            
            private DataColumn columnVersion;
            
            private DataColumn columnFileNoteHeaderId;
            
            private DataColumn columnDateCreated;
            
            private DataColumn columnContactID;
            
            private DataColumn columnExtraValue_1;
            
            private DataColumn columnExtraValue_2;
            
            private DataColumn columnExtraValue_3;
            
            private DataColumn columnExtraValue_4;
            
            private DataColumn columnExtraValue_5;
            
            private DataColumn columnExtraValue_6;
            
            private DataColumn columnExtraValue_7;
            
            private DataColumn columnExtraValue_8;
            
            private DataColumn columnExtraValue_9;
            
            private DataColumn columnExtraValue_10;
            
            private DataColumn columnExtraValue_11;
            
            private DataColumn columnExtraValue_12;
            
            private DataColumn columnExtraValue_13;
            
            private DataColumn columnExtraValue_14;
            
            private DataColumn columnCheckedOutBy;
            
            private DataColumn columnCheckedOutMachine;
            
            private DataColumn columnCheckedOutLocation;
            
            private DataColumn columnCheckedOutTime;
            
            private DataColumn columnCheckedOutByName;
            
            private DataColumn columnExtraValue_15;
            
            private DataColumn columnExtraValue_16;
            
            private DataColumn columnExtraValue_17;
            
            private DataColumn columnExtraValue_18;
            
            private DataColumn columnExtraValue_19;
            
            private DataColumn columnExtraValue_20;
            
            private DataColumn columnExtraValue_21;
            
            private DataColumn columnExtraValue_22;
            
            private DataColumn columnExtraValue_23;
            
            private DataColumn columnExtraValue_24;
            
            private DataColumn columnExtraValue_25;
            
            private DataColumn columnExtraValue_26;
            
            private DataColumn columnExtraValue_27;
            
            private DataColumn columnExtraValue_28;
            
            private DataColumn columnExtraValue_29;
            
            private DataColumn columnExtraValue_30;
            
            private DataColumn columnFilingCabinetId;
            
            private DataColumn columnFilingCabinetName;
            
            private DataColumn columnLinkStatus;
            
            private DataColumn columnStandard;
            
            private DataColumn columnSent;
            
            private DataColumn columnSentDate;
            
            private DataColumn columnIsApprovalRequired;
            
            private DataColumn columnIsSourceOutbound;
            
            private DataColumn columnIsArchived;
            
            private DataColumn columnAssignmentID;
            
            private DataColumn columnAuthorID;
            
            private DataColumn columnCreatedById;
            
            private DataColumn columnDateModified;
            
            private DataColumn columnModifiedBy;
            
            private DataColumn columnModifiedByName;
            
            private DataColumn columnSent_Status;
            
            private DataColumn columnIsApprovalRequired_Status;
            
            private DataColumn columnRelationshipType;
            
            private DataColumn columnPortalFileId;
            
            private DataColumn columnPublishedOnline;
            
            private DataColumn columnAnyVersionPublishedOnline;
            
            private DataColumn columnPublishedOnlineStatus;
            
            private DataColumn columnOnlineStoreFileId;
            
            private DataColumn columnOnlineStoreFileCategory;
            
            private DataColumn columnOnlineStoreFileDeleted;
            
            [DebuggerNonUserCode()]
            public DocumentDataTable() {
                this.TableName = DOC_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal DocumentDataTable(DataTable table) {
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
            
            [DebuggerNonUserCode()]
            protected DocumentDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DocumentIDColumn {
                get {
                    return this.columnDocumentID;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ReferenceNoColumn {
                get {
                    return this.columnReferenceNo;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ClientColumn {
                get {
                    return this.columnClient;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Document_TitleColumn {
                get {
                    return this.columnDocument_Title;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AuthorColumn {
                get {
                    return this.columnAuthor;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Assignment_CodeColumn {
                get {
                    return this.columnAssignment_Code;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Client_PartnerColumn {
                get {
                    return this.columnClient_Partner;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Client_DeptColumn {
                get {
                    return this.columnClient_Dept;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Client_OfficeColumn {
                get {
                    return this.columnClient_Office;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Client_CompanyColumn {
                get {
                    return this.columnClient_Company;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ApplicationTypeNameColumn {
                get {
                    return this.columnApplicationTypeName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AssignmentNameRightColumn {
                get {
                    return this.columnAssignmentNameRight;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ClientSupplierCodeColumn {
                get {
                    return this.columnClientSupplierCode;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DocumentTypeDescriptionColumn {
                get {
                    return this.columnDocumentTypeDescription;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CreatedByNameColumn {
                get {
                    return this.columnCreatedByName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FileNoteHeaderIdColumn {
                get {
                    return this.columnFileNoteHeaderId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ContactIDColumn {
                get {
                    return this.columnContactID;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_1Column {
                get {
                    return this.columnExtraValue_1;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_2Column {
                get {
                    return this.columnExtraValue_2;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_3Column {
                get {
                    return this.columnExtraValue_3;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_4Column {
                get {
                    return this.columnExtraValue_4;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_5Column {
                get {
                    return this.columnExtraValue_5;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_6Column {
                get {
                    return this.columnExtraValue_6;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_7Column {
                get {
                    return this.columnExtraValue_7;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_8Column {
                get {
                    return this.columnExtraValue_8;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_9Column {
                get {
                    return this.columnExtraValue_9;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_10Column {
                get {
                    return this.columnExtraValue_10;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_11Column {
                get {
                    return this.columnExtraValue_11;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_12Column {
                get {
                    return this.columnExtraValue_12;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_13Column {
                get {
                    return this.columnExtraValue_13;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_14Column {
                get {
                    return this.columnExtraValue_14;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckedOutByColumn {
                get {
                    return this.columnCheckedOutBy;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckedOutMachineColumn {
                get {
                    return this.columnCheckedOutMachine;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckedOutLocationColumn {
                get {
                    return this.columnCheckedOutLocation;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckedOutTimeColumn {
                get {
                    return this.columnCheckedOutTime;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckedOutByNameColumn {
                get {
                    return this.columnCheckedOutByName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_15Column {
                get {
                    return this.columnExtraValue_15;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_16Column {
                get {
                    return this.columnExtraValue_16;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_17Column {
                get {
                    return this.columnExtraValue_17;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_18Column {
                get {
                    return this.columnExtraValue_18;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_19Column {
                get {
                    return this.columnExtraValue_19;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_20Column {
                get {
                    return this.columnExtraValue_20;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_21Column {
                get {
                    return this.columnExtraValue_21;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_22Column {
                get {
                    return this.columnExtraValue_22;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_23Column {
                get {
                    return this.columnExtraValue_23;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_24Column {
                get {
                    return this.columnExtraValue_24;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_25Column {
                get {
                    return this.columnExtraValue_25;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_26Column {
                get {
                    return this.columnExtraValue_26;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_27Column {
                get {
                    return this.columnExtraValue_27;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_28Column {
                get {
                    return this.columnExtraValue_28;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_29Column {
                get {
                    return this.columnExtraValue_29;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraValue_30Column {
                get {
                    return this.columnExtraValue_30;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FilingCabinetIdColumn {
                get {
                    return this.columnFilingCabinetId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FilingCabinetNameColumn {
                get {
                    return this.columnFilingCabinetName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn LinkStatusColumn {
                get {
                    return this.columnLinkStatus;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn StandardColumn {
                get {
                    return this.columnStandard;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SentColumn {
                get {
                    return this.columnSent;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SentDateColumn {
                get {
                    return this.columnSentDate;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn IsApprovalRequiredColumn {
                get {
                    return this.columnIsApprovalRequired;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn IsSourceOutboundColumn {
                get {
                    return this.columnIsSourceOutbound;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn IsArchivedColumn {
                get {
                    return this.columnIsArchived;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AssignmentIDColumn {
                get {
                    return this.columnAssignmentID;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AuthorIDColumn {
                get {
                    return this.columnAuthorID;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CreatedByIdColumn {
                get {
                    return this.columnCreatedById;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ModifiedByColumn {
                get {
                    return this.columnModifiedBy;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ModifiedByNameColumn {
                get {
                    return this.columnModifiedByName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Sent_StatusColumn {
                get {
                    return this.columnSent_Status;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn IsApprovalRequired_StatusColumn {
                get {
                    return this.columnIsApprovalRequired_Status;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn RelationshipTypeColumn {
                get {
                    return this.columnRelationshipType;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PortalFileIdColumn {
                get {
                    return this.columnPortalFileId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PublishedOnlineColumn {
                get {
                    return this.columnPublishedOnline;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AnyVersionPublishedOnlineColumn {
                get {
                    return this.columnAnyVersionPublishedOnline;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PublishedOnlineStatusColumn {
                get {
                    return this.columnPublishedOnlineStatus;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn OnlineStoreFileIdColumn {
                get {
                    return this.columnOnlineStoreFileId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn OnlineStoreFileCategoryColumn {
                get {
                    return this.columnOnlineStoreFileCategory;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn OnlineStoreFileDeletedColumn {
                get {
                    return this.columnOnlineStoreFileDeleted;
                }
            }
            
            [Browsable(false)]
            [DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public DocumentRow this[int index] {
                get {
                    return ((DocumentRow)(this.Rows[index]));
                }
            }
            
            public event DocumentRowChangeEventHandler DocumentRowChanging;
            
            public event DocumentRowChangeEventHandler DocumentRowChanged;
            
            public event DocumentRowChangeEventHandler DocumentRowDeleting;
            
            public event DocumentRowChangeEventHandler DocumentRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddDocumentRow(DocumentRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public DocumentRow AddDocumentRow(int DocumentID, string ReferenceNo, string Client, string Document_Title, string Author, string Assignment_Code, string Client_Partner, string Client_Dept, string Client_Office, string Client_Company, string Status, string ApplicationTypeName, string AssignmentNameRight, string ClientSupplierCode, string DocumentTypeDescription, string CreatedByName, int Version, int FileNoteHeaderId, System.DateTime DateCreated, int ContactID, string ExtraValue_1, string ExtraValue_2, string ExtraValue_3, string ExtraValue_4, string ExtraValue_5, string ExtraValue_6, string ExtraValue_7, string ExtraValue_8, string ExtraValue_9, string ExtraValue_10, string ExtraValue_11, string ExtraValue_12, string ExtraValue_13, string ExtraValue_14, int CheckedOutBy, string CheckedOutMachine, string CheckedOutLocation, System.DateTime CheckedOutTime, string CheckedOutByName, string ExtraValue_15, string ExtraValue_16, string ExtraValue_17, string ExtraValue_18, string ExtraValue_19, string ExtraValue_20, string ExtraValue_21, string ExtraValue_22, string ExtraValue_23, string ExtraValue_24, string ExtraValue_25, string ExtraValue_26, string ExtraValue_27, string ExtraValue_28, string ExtraValue_29, string ExtraValue_30, int FilingCabinetId, string FilingCabinetName, int LinkStatus, string Standard, int Sent, System.DateTime SentDate, int IsApprovalRequired, string IsSourceOutbound, int IsArchived, int AssignmentID, int AuthorID, int CreatedById, System.DateTime DateModified, int ModifiedBy, string ModifiedByName, string Sent_Status, string IsApprovalRequired_Status, string RelationshipType, System.Guid PortalFileId, bool PublishedOnline, bool AnyVersionPublishedOnline, string PublishedOnlineStatus, System.Guid OnlineStoreFileId, string OnlineStoreFileCategory, bool OnlineStoreFileDeleted) {
                DocumentRow rowDocumentRow = ((DocumentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DocumentID,
                        ReferenceNo,
                        Client,
                        Document_Title,
                        Author,
                        Assignment_Code,
                        Client_Partner,
                        Client_Dept,
                        Client_Office,
                        Client_Company,
                        Status,
                        ApplicationTypeName,
                        AssignmentNameRight,
                        ClientSupplierCode,
                        DocumentTypeDescription,
                        CreatedByName,
                        Version,
                        FileNoteHeaderId,
                        DateCreated,
                        ContactID,
                        ExtraValue_1,
                        ExtraValue_2,
                        ExtraValue_3,
                        ExtraValue_4,
                        ExtraValue_5,
                        ExtraValue_6,
                        ExtraValue_7,
                        ExtraValue_8,
                        ExtraValue_9,
                        ExtraValue_10,
                        ExtraValue_11,
                        ExtraValue_12,
                        ExtraValue_13,
                        ExtraValue_14,
                        CheckedOutBy,
                        CheckedOutMachine,
                        CheckedOutLocation,
                        CheckedOutTime,
                        CheckedOutByName,
                        ExtraValue_15,
                        ExtraValue_16,
                        ExtraValue_17,
                        ExtraValue_18,
                        ExtraValue_19,
                        ExtraValue_20,
                        ExtraValue_21,
                        ExtraValue_22,
                        ExtraValue_23,
                        ExtraValue_24,
                        ExtraValue_25,
                        ExtraValue_26,
                        ExtraValue_27,
                        ExtraValue_28,
                        ExtraValue_29,
                        ExtraValue_30,
                        FilingCabinetId,
                        FilingCabinetName,
                        LinkStatus,
                        Standard,
                        Sent,
                        SentDate,
                        IsApprovalRequired,
                        IsSourceOutbound,
                        IsArchived,
                        AssignmentID,
                        AuthorID,
                        CreatedById,
                        DateModified,
                        ModifiedBy,
                        ModifiedByName,
                        Sent_Status,
                        IsApprovalRequired_Status,
                        RelationshipType,
                        PortalFileId,
                        PublishedOnline,
                        AnyVersionPublishedOnline,
                        PublishedOnlineStatus,
                        OnlineStoreFileId,
                        OnlineStoreFileCategory,
                        OnlineStoreFileDeleted};
                rowDocumentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDocumentRow);
                return rowDocumentRow;
            }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                DocumentDataTable cln = ((DocumentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new DocumentDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnDocumentID = base.Columns[COL_DOCUMENTID];
                this.columnReferenceNo = base.Columns[COL_REFERENCENO];
                this.columnClient = base.Columns[COL_CLIENT];
                this.columnDocument_Title = base.Columns[COL_DOCUMENT_TITLE];
                this.columnAuthor = base.Columns[COL_AUTHOR];
                this.columnAssignment_Code = base.Columns[COL_ASSIGNMENT_CODE];
                this.columnClient_Partner = base.Columns[COL_CLIENT_PARTNER];
                this.columnClient_Dept = base.Columns[COL_CLIENT_DEPT];
                this.columnClient_Office = base.Columns[COL_CLIENT_OFFICE];
                this.columnClient_Company = base.Columns[COL_CLIENT_COMPANY];
                this.columnStatus = base.Columns[COL_APP_STATUS];
                this.columnApplicationTypeName = base.Columns[COL_APPLICATION_TYPE_NAME];
                this.columnAssignmentNameRight = base.Columns[COL_ASSIGNMENT_NAMERIGHT];
                this.columnClientSupplierCode = base.Columns[COL_CLIENTSUPPLIER_CODE];
                this.columnDocumentTypeDescription = base.Columns[COL_DOCUMENTTYPE_DESC];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnVersion = base.Columns[COL_VERSION];
                this.columnFileNoteHeaderId = base.Columns[COL_FILENOTEHEADER_ID];
                this.columnDateCreated = base.Columns[COL_DATECREATED];
                this.columnContactID = base.Columns[COL_CONTACTID];
                this.columnExtraValue_1 = base.Columns[COL_ExtraValue_1];
                this.columnExtraValue_2 = base.Columns[COL_ExtraValue_2];
                this.columnExtraValue_3 = base.Columns[COL_ExtraValue_3];
                this.columnExtraValue_4 = base.Columns[COL_ExtraValue_4];
                this.columnExtraValue_5 = base.Columns[COL_ExtraValue_5];
                this.columnExtraValue_6 = base.Columns[COL_ExtraValue_6];
                this.columnExtraValue_7 = base.Columns[COL_ExtraValue_7];
                this.columnExtraValue_8 = base.Columns[COL_ExtraValue_8];
                this.columnExtraValue_9 = base.Columns[COL_ExtraValue_9];
                this.columnExtraValue_10 = base.Columns[COL_ExtraValue_10];
                this.columnExtraValue_11 = base.Columns[COL_ExtraValue_11];
                this.columnExtraValue_12 = base.Columns[COL_ExtraValue_12];
                this.columnExtraValue_13 = base.Columns[COL_ExtraValue_13];
                this.columnExtraValue_14 = base.Columns[COL_ExtraValue_14];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutMachine = base.Columns[COL_CheckedOutMachine];
                this.columnCheckedOutLocation = base.Columns[COL_CheckedOutLocation];
                this.columnCheckedOutTime = base.Columns[COL_CheckedOutTime];
                this.columnCheckedOutByName = base.Columns[COL_CheckedOutByName];
                this.columnExtraValue_15 = base.Columns[COL_ExtraValue_15];
                this.columnExtraValue_16 = base.Columns[COL_ExtraValue_16];
                this.columnExtraValue_17 = base.Columns[COL_ExtraValue_17];
                this.columnExtraValue_18 = base.Columns[COL_ExtraValue_18];
                this.columnExtraValue_19 = base.Columns[COL_ExtraValue_19];
                this.columnExtraValue_20 = base.Columns[COL_ExtraValue_20];
                this.columnExtraValue_21 = base.Columns[COL_ExtraValue_21];
                this.columnExtraValue_22 = base.Columns[COL_ExtraValue_22];
                this.columnExtraValue_23 = base.Columns[COL_ExtraValue_23];
                this.columnExtraValue_24 = base.Columns[COL_ExtraValue_24];
                this.columnExtraValue_25 = base.Columns[COL_ExtraValue_25];
                this.columnExtraValue_26 = base.Columns[COL_ExtraValue_26];
                this.columnExtraValue_27 = base.Columns[COL_ExtraValue_27];
                this.columnExtraValue_28 = base.Columns[COL_ExtraValue_28];
                this.columnExtraValue_29 = base.Columns[COL_ExtraValue_29];
                this.columnExtraValue_30 = base.Columns[COL_ExtraValue_30];
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
                this.columnFilingCabinetName = base.Columns[COL_FilingCabinetName];
                this.columnLinkStatus = base.Columns[COL_LINKSTATUS];
                this.columnStandard = base.Columns[COL_STANDARD];
                this.columnSent = base.Columns[COL_SENT];
                this.columnSentDate = base.Columns[COL_SENTDATE];
                this.columnIsApprovalRequired = base.Columns[COL_ISAPPROVALREQUIRED];
                this.columnIsSourceOutbound = base.Columns[COL_ISSOURCEOUTBOUND];
                this.columnIsArchived = base.Columns[COL_ISARCHIVED];
                this.columnAssignmentID = base.Columns["AssignmentID"];
                this.columnAuthorID = base.Columns[COL_AUTHORID];
                this.columnCreatedById = base.Columns[COL_CREATEDBYID];
                this.columnDateModified = base.Columns[COL_DATEMODIFIED];
                this.columnModifiedBy = base.Columns[COL_MODIFIED_BY];
                this.columnModifiedByName = base.Columns[COL_MODIFIED_BY_NAME];
                this.columnSent_Status = base.Columns[COL_SENT_STATUS];
                this.columnIsApprovalRequired_Status = base.Columns[COL_ISAPPROVALREQUIRED_STATUS];
                this.columnRelationshipType = base.Columns[COL_RELATIONSHIPTYPE];
                this.columnPortalFileId = base.Columns[COL_PORTALFILEID];
                this.columnPublishedOnline = base.Columns[COL_PUBLISHEDONLINE];
                this.columnAnyVersionPublishedOnline = base.Columns[COL_ANYVERSIONPUBLISHEDONLINE];
                this.columnPublishedOnlineStatus = base.Columns[COL_PUBLISHEDONLINESTATUS];
                this.columnOnlineStoreFileId = base.Columns[COL_ONLINESTOREFILEID];
                this.columnOnlineStoreFileCategory = base.Columns[COL_ONLINESTOREFILECATEGORY];
                this.columnOnlineStoreFileDeleted = base.Columns[COL_ONLINEFILEDELETED];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnDocumentID = new DataColumn(COL_DOCUMENTID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentID);
                this.columnReferenceNo = new DataColumn(COL_REFERENCENO, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReferenceNo);
                this.columnClient = new DataColumn(COL_CLIENT, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClient);
                this.columnDocument_Title = new DataColumn(COL_DOCUMENT_TITLE, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocument_Title);
                this.columnAuthor = new DataColumn(COL_AUTHOR, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthor);
                this.columnAssignment_Code = new DataColumn(COL_ASSIGNMENT_CODE, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssignment_Code);
                this.columnClient_Partner = new DataColumn(COL_CLIENT_PARTNER, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClient_Partner);
                this.columnClient_Dept = new DataColumn(COL_CLIENT_DEPT, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClient_Dept);
                this.columnClient_Office = new DataColumn(COL_CLIENT_OFFICE, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClient_Office);
                this.columnClient_Company = new DataColumn(COL_CLIENT_COMPANY, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClient_Company);
                this.columnStatus = new DataColumn(COL_APP_STATUS, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnApplicationTypeName = new DataColumn(COL_APPLICATION_TYPE_NAME, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnApplicationTypeName);
                this.columnAssignmentNameRight = new DataColumn(COL_ASSIGNMENT_NAMERIGHT, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentNameRight);
                this.columnClientSupplierCode = new DataColumn(COL_CLIENTSUPPLIER_CODE, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClientSupplierCode);
                this.columnDocumentTypeDescription = new DataColumn(COL_DOCUMENTTYPE_DESC, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeDescription);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnVersion = new DataColumn(COL_VERSION, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnFileNoteHeaderId = new DataColumn(COL_FILENOTEHEADER_ID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFileNoteHeaderId);
                this.columnDateCreated = new DataColumn(COL_DATECREATED, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnContactID = new DataColumn(COL_CONTACTID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContactID);
                this.columnExtraValue_1 = new DataColumn(COL_ExtraValue_1, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_1);
                this.columnExtraValue_2 = new DataColumn(COL_ExtraValue_2, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_2);
                this.columnExtraValue_3 = new DataColumn(COL_ExtraValue_3, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_3);
                this.columnExtraValue_4 = new DataColumn(COL_ExtraValue_4, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_4);
                this.columnExtraValue_5 = new DataColumn(COL_ExtraValue_5, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_5);
                this.columnExtraValue_6 = new DataColumn(COL_ExtraValue_6, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_6);
                this.columnExtraValue_7 = new DataColumn(COL_ExtraValue_7, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_7);
                this.columnExtraValue_8 = new DataColumn(COL_ExtraValue_8, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_8);
                this.columnExtraValue_9 = new DataColumn(COL_ExtraValue_9, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_9);
                this.columnExtraValue_10 = new DataColumn(COL_ExtraValue_10, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_10);
                this.columnExtraValue_11 = new DataColumn(COL_ExtraValue_11, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_11);
                this.columnExtraValue_12 = new DataColumn(COL_ExtraValue_12, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_12);
                this.columnExtraValue_13 = new DataColumn(COL_ExtraValue_13, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_13);
                this.columnExtraValue_14 = new DataColumn(COL_ExtraValue_14, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_14);
                this.columnCheckedOutBy = new DataColumn(COL_CheckedOutBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutMachine = new DataColumn(COL_CheckedOutMachine, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnCheckedOutLocation = new DataColumn(COL_CheckedOutLocation, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnCheckedOutTime = new DataColumn(COL_CheckedOutTime, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutByName = new DataColumn(COL_CheckedOutByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnExtraValue_15 = new DataColumn(COL_ExtraValue_15, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_15);
                this.columnExtraValue_16 = new DataColumn(COL_ExtraValue_16, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_16);
                this.columnExtraValue_17 = new DataColumn(COL_ExtraValue_17, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_17);
                this.columnExtraValue_18 = new DataColumn(COL_ExtraValue_18, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_18);
                this.columnExtraValue_19 = new DataColumn(COL_ExtraValue_19, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_19);
                this.columnExtraValue_20 = new DataColumn(COL_ExtraValue_20, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_20);
                this.columnExtraValue_21 = new DataColumn(COL_ExtraValue_21, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_21);
                this.columnExtraValue_22 = new DataColumn(COL_ExtraValue_22, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_22);
                this.columnExtraValue_23 = new DataColumn(COL_ExtraValue_23, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_23);
                this.columnExtraValue_24 = new DataColumn(COL_ExtraValue_24, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_24);
                this.columnExtraValue_25 = new DataColumn(COL_ExtraValue_25, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_25);
                this.columnExtraValue_26 = new DataColumn(COL_ExtraValue_26, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_26);
                this.columnExtraValue_27 = new DataColumn(COL_ExtraValue_27, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_27);
                this.columnExtraValue_28 = new DataColumn(COL_ExtraValue_28, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_28);
                this.columnExtraValue_29 = new DataColumn(COL_ExtraValue_29, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_29);
                this.columnExtraValue_30 = new DataColumn(COL_ExtraValue_30, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValue_30);
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnFilingCabinetName = new DataColumn(COL_FilingCabinetName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetName);
                this.columnLinkStatus = new DataColumn(COL_LINKSTATUS, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkStatus);
                this.columnStandard = new DataColumn(COL_STANDARD, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStandard);
                this.columnSent = new DataColumn(COL_SENT, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSent);
                this.columnSentDate = new DataColumn(COL_SENTDATE, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnSentDate);
                this.columnIsApprovalRequired = new DataColumn(COL_ISAPPROVALREQUIRED, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIsApprovalRequired);
                this.columnIsSourceOutbound = new DataColumn(COL_ISSOURCEOUTBOUND, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIsSourceOutbound);
                this.columnIsArchived = new DataColumn(COL_ISARCHIVED, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIsArchived);
                this.columnAssignmentID = new DataColumn("AssignmentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentID);
                this.columnAuthorID = new DataColumn(COL_AUTHORID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuthorID);
                this.columnCreatedById = new DataColumn(COL_CREATEDBYID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedById);
                this.columnDateModified = new DataColumn(COL_DATEMODIFIED, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnModifiedBy = new DataColumn(COL_MODIFIED_BY, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedBy);
                this.columnModifiedByName = new DataColumn(COL_MODIFIED_BY_NAME, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedByName);
                this.columnSent_Status = new DataColumn(COL_SENT_STATUS, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSent_Status);
                this.columnIsApprovalRequired_Status = new DataColumn(COL_ISAPPROVALREQUIRED_STATUS, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIsApprovalRequired_Status);
                this.columnRelationshipType = new DataColumn(COL_RELATIONSHIPTYPE, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRelationshipType);
                this.columnPortalFileId = new DataColumn(COL_PORTALFILEID, typeof(System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPortalFileId);
                this.columnPublishedOnline = new DataColumn(COL_PUBLISHEDONLINE, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPublishedOnline);
                this.columnAnyVersionPublishedOnline = new DataColumn(COL_ANYVERSIONPUBLISHEDONLINE, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAnyVersionPublishedOnline);
                this.columnPublishedOnlineStatus = new DataColumn(COL_PUBLISHEDONLINESTATUS, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPublishedOnlineStatus);
                this.columnOnlineStoreFileId = new DataColumn(COL_ONLINESTOREFILEID, typeof(System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileId);
                this.columnOnlineStoreFileCategory = new DataColumn(COL_ONLINESTOREFILECATEGORY, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileCategory);
                this.columnOnlineStoreFileDeleted = new DataColumn(COL_ONLINEFILEDELETED, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileDeleted);
            }
            
            [DebuggerNonUserCode()]
            public DocumentRow NewDocumentRow() {
                return ((DocumentRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DocumentRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(DocumentRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DocumentRowChanged != null)) {
                    this.DocumentRowChanged(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DocumentRowChanging != null)) {
                    this.DocumentRowChanging(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DocumentRowDeleted != null)) {
                    this.DocumentRowDeleted(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DocumentRowDeleting != null)) {
                    this.DocumentRowDeleting(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveDocumentRow(DocumentRow row) {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DMContactDocumentsTDSet ds = new DMContactDocumentsTDSet();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DocumentDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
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
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentRow : DataRow {
            
            private DocumentDataTable tableDocument;
            
            [DebuggerNonUserCode()]
            internal DocumentRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableDocument = ((DocumentDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public int DocumentID {
                get {
                    try {
                        return ((int)(this[this.tableDocument.DocumentIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DocumentID\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.DocumentIDColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ReferenceNo {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ReferenceNoColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ReferenceNo\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ReferenceNoColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Client {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ClientColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Client\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ClientColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Document_Title {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Document_TitleColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Document Title\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Document_TitleColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Author {
                get {
                    try {
                        return ((string)(this[this.tableDocument.AuthorColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Author\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AuthorColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Assignment_Code {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Assignment_CodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Assignment Code\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Assignment_CodeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Client_Partner {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Client_PartnerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Client Partner\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Client_PartnerColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Client_Dept {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Client_DeptColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Client Dept\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Client_DeptColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Client_Office {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Client_OfficeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Client Office\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Client_OfficeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Client_Company {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Client_CompanyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Client Company\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Client_CompanyColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDocument.StatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Status\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.StatusColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ApplicationTypeName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ApplicationTypeNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ApplicationTypeName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ApplicationTypeNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string AssignmentNameRight {
                get {
                    try {
                        return ((string)(this[this.tableDocument.AssignmentNameRightColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AssignmentNameRight\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AssignmentNameRightColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ClientSupplierCode {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ClientSupplierCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ClientSupplierCode\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ClientSupplierCodeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DocumentTypeDescription {
                get {
                    try {
                        return ((string)(this[this.tableDocument.DocumentTypeDescriptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DocumentTypeDescription\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.DocumentTypeDescriptionColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CreatedByName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.CreatedByNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CreatedByName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CreatedByNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableDocument.VersionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Version\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.VersionColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int FileNoteHeaderId {
                get {
                    try {
                        return ((int)(this[this.tableDocument.FileNoteHeaderIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FileNoteHeaderId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.FileNoteHeaderIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableDocument.DateCreatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateCreated\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.DateCreatedColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ContactID {
                get {
                    try {
                        return ((int)(this[this.tableDocument.ContactIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ContactID\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ContactIDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string ExtraValue_1 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_1\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_1Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_2 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_2\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_2Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_3 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_3Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_3\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_3Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_4 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_4Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_4\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_4Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_5 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_5Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_5\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_5Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_6 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_6Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_6\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_6Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_7 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_7Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_7\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_7Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_8 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_8Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_8\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_8Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_9 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_9Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_9\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_9Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_10 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_10Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_10\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_10Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_11 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_11Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_11\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_11Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_12 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_12Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_12\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_12Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_13 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_13Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_13\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_13Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_14 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_14Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_14\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_14Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int CheckedOutBy {
                get {
                    try {
                        return ((int)(this[this.tableDocument.CheckedOutByColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CheckedOutBy\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CheckedOutByColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CheckedOutMachine {
                get {
                    try {
                        return ((string)(this[this.tableDocument.CheckedOutMachineColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CheckedOutMachine\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CheckedOutMachineColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CheckedOutLocation {
                get {
                    try {
                        return ((string)(this[this.tableDocument.CheckedOutLocationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CheckedOutLocation\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CheckedOutLocationColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.DateTime CheckedOutTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableDocument.CheckedOutTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CheckedOutTime\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CheckedOutTimeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CheckedOutByName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.CheckedOutByNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CheckedOutByName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CheckedOutByNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_15 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_15Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_15\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_15Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_16 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_16Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_16\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_16Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_17 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_17Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_17\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_17Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_18 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_18Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_18\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_18Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_19 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_19Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_19\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_19Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_20 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_20Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_20\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_20Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_21 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_21Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_21\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_21Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_22 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_22Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_22\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_22Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_23 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_23Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_23\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_23Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_24 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_24Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_24\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_24Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_25 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_25Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_25\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_25Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_26 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_26Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_26\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_26Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_27 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_27Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_27\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_27Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_28 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_28Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_28\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_28Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_29 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_29Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_29\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_29Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ExtraValue_30 {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ExtraValue_30Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraValue_30\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ExtraValue_30Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int FilingCabinetId {
                get {
                    try {
                        return ((int)(this[this.tableDocument.FilingCabinetIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FilingCabinetId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.FilingCabinetIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string FilingCabinetName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.FilingCabinetNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FilingCabinetName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.FilingCabinetNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int LinkStatus {
                get {
                    try {
                        return ((int)(this[this.tableDocument.LinkStatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LinkStatus\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.LinkStatusColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Standard {
                get {
                    try {
                        return ((string)(this[this.tableDocument.StandardColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Standard\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.StandardColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int Sent {
                get {
                    try {
                        return ((int)(this[this.tableDocument.SentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Sent\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.SentColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.DateTime SentDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableDocument.SentDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SentDate\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.SentDateColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int IsApprovalRequired {
                get {
                    try {
                        return ((int)(this[this.tableDocument.IsApprovalRequiredColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IsApprovalRequired\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.IsApprovalRequiredColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string IsSourceOutbound {
                get {
                    try {
                        return ((string)(this[this.tableDocument.IsSourceOutboundColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IsSourceOutbound\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.IsSourceOutboundColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int IsArchived {
                get {
                    try {
                        return ((int)(this[this.tableDocument.IsArchivedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IsArchived\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.IsArchivedColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int AssignmentID {
                get {
                    try {
                        return ((int)(this[this.tableDocument.AssignmentIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AssignmentID\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AssignmentIDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int AuthorID {
                get {
                    try {
                        return ((int)(this[this.tableDocument.AuthorIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AuthorID\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AuthorIDColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int CreatedById {
                get {
                    try {
                        return ((int)(this[this.tableDocument.CreatedByIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CreatedById\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.CreatedByIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableDocument.DateModifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateModified\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.DateModifiedColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ModifiedBy {
                get {
                    try {
                        return ((int)(this[this.tableDocument.ModifiedByColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ModifiedBy\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ModifiedByColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ModifiedByName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.ModifiedByNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ModifiedByName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.ModifiedByNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Sent_Status {
                get {
                    try {
                        return ((string)(this[this.tableDocument.Sent_StatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Sent_Status\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.Sent_StatusColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string IsApprovalRequired_Status {
                get {
                    try {
                        return ((string)(this[this.tableDocument.IsApprovalRequired_StatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IsApprovalRequired_Status\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.IsApprovalRequired_StatusColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string RelationshipType {
                get {
                    try {
                        return ((string)(this[this.tableDocument.RelationshipTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RelationshipType\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.RelationshipTypeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.Guid PortalFileId {
                get {
                    try {
                        return ((System.Guid)(this[this.tableDocument.PortalFileIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PortalFileId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.PortalFileIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool PublishedOnline {
                get {
                    try {
                        return ((bool)(this[this.tableDocument.PublishedOnlineColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PublishedOnline\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.PublishedOnlineColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool AnyVersionPublishedOnline {
                get {
                    try {
                        return ((bool)(this[this.tableDocument.AnyVersionPublishedOnlineColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AnyVersionPublishedOnline\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AnyVersionPublishedOnlineColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string PublishedOnlineStatus {
                get {
                    try {
                        return ((string)(this[this.tableDocument.PublishedOnlineStatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PublishedOnlineStatus\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.PublishedOnlineStatusColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.Guid OnlineStoreFileId {
                get {
                    try {
                        return ((System.Guid)(this[this.tableDocument.OnlineStoreFileIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OnlineStoreFileId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.OnlineStoreFileIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string OnlineStoreFileCategory {
                get {
                    try {
                        return ((string)(this[this.tableDocument.OnlineStoreFileCategoryColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OnlineStoreFileCategory\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.OnlineStoreFileCategoryColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool OnlineStoreFileDeleted {
                get {
                    try {
                        return ((bool)(this[this.tableDocument.OnlineStoreFileDeletedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OnlineStoreFileDeleted\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.OnlineStoreFileDeletedColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsDocumentIDNull() {
                return this.IsNull(this.tableDocument.DocumentIDColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDocumentIDNull() {
                this[this.tableDocument.DocumentIDColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsReferenceNoNull() {
                return this.IsNull(this.tableDocument.ReferenceNoColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetReferenceNoNull() {
                this[this.tableDocument.ReferenceNoColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClientNull() {
                return this.IsNull(this.tableDocument.ClientColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClientNull() {
                this[this.tableDocument.ClientColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDocument_TitleNull() {
                return this.IsNull(this.tableDocument.Document_TitleColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDocument_TitleNull() {
                this[this.tableDocument.Document_TitleColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAuthorNull() {
                return this.IsNull(this.tableDocument.AuthorColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAuthorNull() {
                this[this.tableDocument.AuthorColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAssignment_CodeNull() {
                return this.IsNull(this.tableDocument.Assignment_CodeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAssignment_CodeNull() {
                this[this.tableDocument.Assignment_CodeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClient_PartnerNull() {
                return this.IsNull(this.tableDocument.Client_PartnerColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClient_PartnerNull() {
                this[this.tableDocument.Client_PartnerColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClient_DeptNull() {
                return this.IsNull(this.tableDocument.Client_DeptColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClient_DeptNull() {
                this[this.tableDocument.Client_DeptColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClient_OfficeNull() {
                return this.IsNull(this.tableDocument.Client_OfficeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClient_OfficeNull() {
                this[this.tableDocument.Client_OfficeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClient_CompanyNull() {
                return this.IsNull(this.tableDocument.Client_CompanyColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClient_CompanyNull() {
                this[this.tableDocument.Client_CompanyColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableDocument.StatusColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetStatusNull() {
                this[this.tableDocument.StatusColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsApplicationTypeNameNull() {
                return this.IsNull(this.tableDocument.ApplicationTypeNameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetApplicationTypeNameNull() {
                this[this.tableDocument.ApplicationTypeNameColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAssignmentNameRightNull() {
                return this.IsNull(this.tableDocument.AssignmentNameRightColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAssignmentNameRightNull() {
                this[this.tableDocument.AssignmentNameRightColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsClientSupplierCodeNull() {
                return this.IsNull(this.tableDocument.ClientSupplierCodeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetClientSupplierCodeNull() {
                this[this.tableDocument.ClientSupplierCodeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDocumentTypeDescriptionNull() {
                return this.IsNull(this.tableDocument.DocumentTypeDescriptionColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDocumentTypeDescriptionNull() {
                this[this.tableDocument.DocumentTypeDescriptionColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCreatedByNameNull() {
                return this.IsNull(this.tableDocument.CreatedByNameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCreatedByNameNull() {
                this[this.tableDocument.CreatedByNameColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableDocument.VersionColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetVersionNull() {
                this[this.tableDocument.VersionColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFileNoteHeaderIdNull() {
                return this.IsNull(this.tableDocument.FileNoteHeaderIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFileNoteHeaderIdNull() {
                this[this.tableDocument.FileNoteHeaderIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableDocument.DateCreatedColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDateCreatedNull() {
                this[this.tableDocument.DateCreatedColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsContactIDNull() {
                return this.IsNull(this.tableDocument.ContactIDColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetContactIDNull() {
                this[this.tableDocument.ContactIDColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraValue_1Null() {
                return this.IsNull(this.tableDocument.ExtraValue_1Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_1Null() {
                this[this.tableDocument.ExtraValue_1Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_2Null() {
                return this.IsNull(this.tableDocument.ExtraValue_2Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_2Null() {
                this[this.tableDocument.ExtraValue_2Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_3Null() {
                return this.IsNull(this.tableDocument.ExtraValue_3Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_3Null() {
                this[this.tableDocument.ExtraValue_3Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_4Null() {
                return this.IsNull(this.tableDocument.ExtraValue_4Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_4Null() {
                this[this.tableDocument.ExtraValue_4Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_5Null() {
                return this.IsNull(this.tableDocument.ExtraValue_5Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_5Null() {
                this[this.tableDocument.ExtraValue_5Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_6Null() {
                return this.IsNull(this.tableDocument.ExtraValue_6Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_6Null() {
                this[this.tableDocument.ExtraValue_6Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_7Null() {
                return this.IsNull(this.tableDocument.ExtraValue_7Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_7Null() {
                this[this.tableDocument.ExtraValue_7Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_8Null() {
                return this.IsNull(this.tableDocument.ExtraValue_8Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_8Null() {
                this[this.tableDocument.ExtraValue_8Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_9Null() {
                return this.IsNull(this.tableDocument.ExtraValue_9Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_9Null() {
                this[this.tableDocument.ExtraValue_9Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_10Null() {
                return this.IsNull(this.tableDocument.ExtraValue_10Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_10Null() {
                this[this.tableDocument.ExtraValue_10Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_11Null() {
                return this.IsNull(this.tableDocument.ExtraValue_11Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_11Null() {
                this[this.tableDocument.ExtraValue_11Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_12Null() {
                return this.IsNull(this.tableDocument.ExtraValue_12Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_12Null() {
                this[this.tableDocument.ExtraValue_12Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_13Null() {
                return this.IsNull(this.tableDocument.ExtraValue_13Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_13Null() {
                this[this.tableDocument.ExtraValue_13Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_14Null() {
                return this.IsNull(this.tableDocument.ExtraValue_14Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_14Null() {
                this[this.tableDocument.ExtraValue_14Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCheckedOutByNull() {
                return this.IsNull(this.tableDocument.CheckedOutByColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCheckedOutByNull() {
                this[this.tableDocument.CheckedOutByColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCheckedOutMachineNull() {
                return this.IsNull(this.tableDocument.CheckedOutMachineColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCheckedOutMachineNull() {
                this[this.tableDocument.CheckedOutMachineColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCheckedOutLocationNull() {
                return this.IsNull(this.tableDocument.CheckedOutLocationColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCheckedOutLocationNull() {
                this[this.tableDocument.CheckedOutLocationColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCheckedOutTimeNull() {
                return this.IsNull(this.tableDocument.CheckedOutTimeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCheckedOutTimeNull() {
                this[this.tableDocument.CheckedOutTimeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCheckedOutByNameNull() {
                return this.IsNull(this.tableDocument.CheckedOutByNameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCheckedOutByNameNull() {
                this[this.tableDocument.CheckedOutByNameColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_15Null() {
                return this.IsNull(this.tableDocument.ExtraValue_15Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_15Null() {
                this[this.tableDocument.ExtraValue_15Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_16Null() {
                return this.IsNull(this.tableDocument.ExtraValue_16Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_16Null() {
                this[this.tableDocument.ExtraValue_16Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_17Null() {
                return this.IsNull(this.tableDocument.ExtraValue_17Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_17Null() {
                this[this.tableDocument.ExtraValue_17Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_18Null() {
                return this.IsNull(this.tableDocument.ExtraValue_18Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_18Null() {
                this[this.tableDocument.ExtraValue_18Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_19Null() {
                return this.IsNull(this.tableDocument.ExtraValue_19Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_19Null() {
                this[this.tableDocument.ExtraValue_19Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_20Null() {
                return this.IsNull(this.tableDocument.ExtraValue_20Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_20Null() {
                this[this.tableDocument.ExtraValue_20Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_21Null() {
                return this.IsNull(this.tableDocument.ExtraValue_21Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_21Null() {
                this[this.tableDocument.ExtraValue_21Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_22Null() {
                return this.IsNull(this.tableDocument.ExtraValue_22Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_22Null() {
                this[this.tableDocument.ExtraValue_22Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_23Null() {
                return this.IsNull(this.tableDocument.ExtraValue_23Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_23Null() {
                this[this.tableDocument.ExtraValue_23Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_24Null() {
                return this.IsNull(this.tableDocument.ExtraValue_24Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_24Null() {
                this[this.tableDocument.ExtraValue_24Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_25Null() {
                return this.IsNull(this.tableDocument.ExtraValue_25Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_25Null() {
                this[this.tableDocument.ExtraValue_25Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_26Null() {
                return this.IsNull(this.tableDocument.ExtraValue_26Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_26Null() {
                this[this.tableDocument.ExtraValue_26Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_27Null() {
                return this.IsNull(this.tableDocument.ExtraValue_27Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_27Null() {
                this[this.tableDocument.ExtraValue_27Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_28Null() {
                return this.IsNull(this.tableDocument.ExtraValue_28Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_28Null() {
                this[this.tableDocument.ExtraValue_28Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_29Null() {
                return this.IsNull(this.tableDocument.ExtraValue_29Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_29Null() {
                this[this.tableDocument.ExtraValue_29Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraValue_30Null() {
                return this.IsNull(this.tableDocument.ExtraValue_30Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraValue_30Null() {
                this[this.tableDocument.ExtraValue_30Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFilingCabinetIdNull() {
                return this.IsNull(this.tableDocument.FilingCabinetIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFilingCabinetIdNull() {
                this[this.tableDocument.FilingCabinetIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFilingCabinetNameNull() {
                return this.IsNull(this.tableDocument.FilingCabinetNameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFilingCabinetNameNull() {
                this[this.tableDocument.FilingCabinetNameColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsLinkStatusNull() {
                return this.IsNull(this.tableDocument.LinkStatusColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetLinkStatusNull() {
                this[this.tableDocument.LinkStatusColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsStandardNull() {
                return this.IsNull(this.tableDocument.StandardColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetStandardNull() {
                this[this.tableDocument.StandardColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsSentNull() {
                return this.IsNull(this.tableDocument.SentColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetSentNull() {
                this[this.tableDocument.SentColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsSentDateNull() {
                return this.IsNull(this.tableDocument.SentDateColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetSentDateNull() {
                this[this.tableDocument.SentDateColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsIsApprovalRequiredNull() {
                return this.IsNull(this.tableDocument.IsApprovalRequiredColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetIsApprovalRequiredNull() {
                this[this.tableDocument.IsApprovalRequiredColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsIsSourceOutboundNull() {
                return this.IsNull(this.tableDocument.IsSourceOutboundColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetIsSourceOutboundNull() {
                this[this.tableDocument.IsSourceOutboundColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsIsArchivedNull() {
                return this.IsNull(this.tableDocument.IsArchivedColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetIsArchivedNull() {
                this[this.tableDocument.IsArchivedColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAssignmentIDNull() {
                return this.IsNull(this.tableDocument.AssignmentIDColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAssignmentIDNull() {
                this[this.tableDocument.AssignmentIDColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAuthorIDNull() {
                return this.IsNull(this.tableDocument.AuthorIDColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAuthorIDNull() {
                this[this.tableDocument.AuthorIDColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCreatedByIdNull() {
                return this.IsNull(this.tableDocument.CreatedByIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCreatedByIdNull() {
                this[this.tableDocument.CreatedByIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDocument.DateModifiedColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDateModifiedNull() {
                this[this.tableDocument.DateModifiedColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsModifiedByNull() {
                return this.IsNull(this.tableDocument.ModifiedByColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetModifiedByNull() {
                this[this.tableDocument.ModifiedByColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsModifiedByNameNull() {
                return this.IsNull(this.tableDocument.ModifiedByNameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetModifiedByNameNull() {
                this[this.tableDocument.ModifiedByNameColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsSent_StatusNull() {
                return this.IsNull(this.tableDocument.Sent_StatusColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetSent_StatusNull() {
                this[this.tableDocument.Sent_StatusColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsIsApprovalRequired_StatusNull() {
                return this.IsNull(this.tableDocument.IsApprovalRequired_StatusColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetIsApprovalRequired_StatusNull() {
                this[this.tableDocument.IsApprovalRequired_StatusColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsRelationshipTypeNull() {
                return this.IsNull(this.tableDocument.RelationshipTypeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetRelationshipTypeNull() {
                this[this.tableDocument.RelationshipTypeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsPortalFileIdNull() {
                return this.IsNull(this.tableDocument.PortalFileIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetPortalFileIdNull() {
                this[this.tableDocument.PortalFileIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsPublishedOnlineNull() {
                return this.IsNull(this.tableDocument.PublishedOnlineColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetPublishedOnlineNull() {
                this[this.tableDocument.PublishedOnlineColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAnyVersionPublishedOnlineNull() {
                return this.IsNull(this.tableDocument.AnyVersionPublishedOnlineColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAnyVersionPublishedOnlineNull() {
                this[this.tableDocument.AnyVersionPublishedOnlineColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsPublishedOnlineStatusNull() {
                return this.IsNull(this.tableDocument.PublishedOnlineStatusColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetPublishedOnlineStatusNull() {
                this[this.tableDocument.PublishedOnlineStatusColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsOnlineStoreFileIdNull() {
                return this.IsNull(this.tableDocument.OnlineStoreFileIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetOnlineStoreFileIdNull() {
                this[this.tableDocument.OnlineStoreFileIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsOnlineStoreFileCategoryNull() {
                return this.IsNull(this.tableDocument.OnlineStoreFileCategoryColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetOnlineStoreFileCategoryNull() {
                this[this.tableDocument.OnlineStoreFileCategoryColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsOnlineStoreFileDeletedNull() {
                return this.IsNull(this.tableDocument.OnlineStoreFileDeletedColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetOnlineStoreFileDeletedNull() {
                this[this.tableDocument.OnlineStoreFileDeletedColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentRowChangeEvent : EventArgs {
            
            private DocumentRow eventRow;

            private DataRowAction eventAction;

            [DebuggerNonUserCode()]
            public DocumentRowChangeEvent(DocumentRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public DocumentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void DocumentRowChangeEventHandler(object sender, DocumentRowChangeEvent e);
    }
}
