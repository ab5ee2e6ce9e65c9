namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;



    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("DocumentsCheckoutByTDSet")]
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [HelpKeyword("vs.data.DataSet")]
    public class DocumentsCheckoutByTDSet : DataSet {
        public const string DOC_TABLE_NAME = "Document";
        public const string COL_DocumentId = "DocumentId";
        public const string COL_Title = "Title";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        public const string COL_Version = "Version";
        public const string COL_ReferenceNo = "ReferenceNo";
        public const string COL_AuthorId = "AuthorId";
        public const string COL_AuthorName = "AuthorName";
        public const string COL_DateCreated = "DateCreated";
        public const string COL_CreatedById = "CreatedById";
        public const string COL_CreatedByName = "CreatedByName";
        public const string COL_ContactName = "ContactName";
        public const string COL_ContactId = "ContactId";
        public const string COL_ApplicationTypeName = "ApplicationTypeName";
        public const string COL_AssignmentId = "AssignmentId";
        public const string COL_AssignmentName = "AssignmentName";
        public const string COL_AssignmentCode = "AssignmentCode";
        public const string COL_CheckedOutBy = "CheckedOutBy";
        public const string COL_CheckedOutByName = "CheckedOutByName";
        public const string COL_CheckedOutTime = "CheckedOutTime";
        public const string COL_CheckedOutLocation = "CheckedOutLocation";
        public const string COL_CheckedOutMachine = "CheckedOutMachine";
        
        private DocumentDataTable tableDocument;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [System.Diagnostics.DebuggerNonUserCode()]
        public DocumentsCheckoutByTDSet() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected DocumentsCheckoutByTDSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables[DOC_TABLE_NAME] != null)) {
                    this.Tables.Add(new DocumentDataTable(ds.Tables[DOC_TABLE_NAME]));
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
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DocumentDataTable Document {
            get {
                return this.tableDocument;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override DataSet Clone() {
            DocumentsCheckoutByTDSet cln = ((DocumentsCheckoutByTDSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables[DOC_TABLE_NAME] != null)) {
                    this.Tables.Add(new DocumentDataTable(ds.Tables[DOC_TABLE_NAME]));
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
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableDocument = ((DocumentDataTable)(base.Tables[DOC_TABLE_NAME]));
            if ((initTable == true)) {
                if ((this.tableDocument != null)) {
                    this.tableDocument.InitVars();
                }
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "DocumentsCheckoutByTDSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DocumentsCheckoutByTDSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDocument = new DocumentDataTable();
            this.Tables.Add(this.tableDocument);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeDocument() {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            DocumentsCheckoutByTDSet ds = new DocumentsCheckoutByTDSet();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                try {
                    System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnDocumentId;
            
            private DataColumn columnTitle;
            
            private DataColumn columnFilingCabinetId;
            
            private DataColumn columnVersion;
            
            private DataColumn columnAuthorId;
            
            private DataColumn columnAuthorName;
            
            private DataColumn columnDateCreated;
            
            private DataColumn columnCreatedById;
            
            private DataColumn columnCreatedByName;
            
            private DataColumn columnApplicationTypeName;
            
            private DataColumn columnContactName;
            
            private DataColumn columnContactId;

            private DataColumn columnAssignmentId;
            
            private DataColumn columnAssignmentName;
            
            private DataColumn columnAssignmentCode;

            private DataColumn columnReferenceNo;

            private DataColumn columnCheckedOutBy;

            private DataColumn columnCheckedOutByName;

            private DataColumn columnCheckedOutTime;

            private DataColumn columnCheckedOutLocation;

            private DataColumn columnCheckedOutMachine;
                        
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentDataTable() {
                this.TableName = DOC_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentDataTable(DataTable table)  {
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected DocumentDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn DocumentIdColumn {
                get {
                    return this.columnDocumentId;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn FilingCabinetIdColumn {
                get {
                    return this.columnFilingCabinetId;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn AuthorIdColumn {
                get {
                    return this.columnAuthorId;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn AuthorNameColumn {
                get {
                    return this.columnAuthorName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CreatedByIdColumn {
                get {
                    return this.columnCreatedById;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CreatedByNameColumn {
                get {
                    return this.columnCreatedByName;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ApplicationTypeNameColumn {
                get {
                    return this.columnApplicationTypeName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ContactNameColumn {
                get {
                    return this.columnContactName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ContactIdColumn {
                get {
                    return this.columnContactId;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn AssignmentIdColumn {
                get {
                    return this.columnAssignmentId;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn AssignmentNameColumn {
                get {
                    return this.columnAssignmentName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn AssignmentCodeColumn {
                get {
                    return this.columnAssignmentCode;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ReferenceNoColumn {
                get {
                    return this.columnReferenceNo;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CheckedOutByColumn {
                get {
                    return this.columnCheckedOutBy;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CheckedOutByNameColumn {
                get {
                    return this.columnCheckedOutByName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CheckedOutTimeColumn {
                get {
                    return this.columnCheckedOutTime;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CheckedOutLocationColumn {
                get {
                    return this.columnCheckedOutLocation;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn CheckedOutMachineColumn {
                get {
                    return this.columnCheckedOutMachine;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentRow this[int index] {
                get {
                    return ((DocumentRow)(this.Rows[index]));
                }
            }
            
            public event DocumentRowChangeEventHandler DocumentRowChanging;
            
            public event DocumentRowChangeEventHandler DocumentRowChanged;
            
            public event DocumentRowChangeEventHandler DocumentRowDeleting;
            
            public event DocumentRowChangeEventHandler DocumentRowDeleted;
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void AddDocumentRow(DocumentRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentRow AddDocumentRow(
                            int DocumentId, 
                            string Title, 
                            int FilingCabinetId, 
                            int Version, 
                            int AuthorId, 
                            string AuthorName, 
                            System.DateTime DateCreated, 
                            int CreatedById, 
                            string CreatedByName,
                            string ApplicationTypeName, 
                            string ContactName, 
                            int ContactId, 
                            int AssignmentId, 
                            string AssignmentName, 
                            string AssignmentCode, 
                            string ReferenceNo, 
                            int CheckedOutBy, 
                            string CheckedOutByName, 
                            System.DateTime CheckedOutTime, 
                            string CheckedOutLocation, 
                            string CheckedOutMachine) {
                
                DocumentRow rowDocumentRow = ((DocumentRow)(this.NewRow()));
                
                object[] columnValuesArray = new object[] {
                        DocumentId,
                        Title,
                        FilingCabinetId,
                        Version,
                        AuthorId,
                        AuthorName,
                        DateCreated,
                        CreatedById,
                        CreatedByName,
                        ApplicationTypeName,
                        ContactName,
                        ContactId, 
                        AssignmentId, 
                        AssignmentName, 
                        AssignmentCode, 
                        ReferenceNo, 
                        CheckedOutBy, 
                        CheckedOutByName, 
                        CheckedOutTime, 
                        CheckedOutLocation, 
                        CheckedOutMachine};
                
                rowDocumentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDocumentRow);
                return rowDocumentRow;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                DocumentDataTable cln = ((DocumentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new DocumentDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnTitle = base.Columns[COL_Title];
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
                this.columnVersion = base.Columns[COL_Version];
                this.columnAuthorId = base.Columns[COL_AuthorId];
                this.columnAuthorName = base.Columns[COL_AuthorName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnCreatedById = base.Columns[COL_CreatedById];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnApplicationTypeName = base.Columns[COL_ApplicationTypeName];
                this.columnContactName = base.Columns[COL_ContactName];
                this.columnContactId = base.Columns[COL_ContactId];
                this.columnAssignmentId = base.Columns[COL_AssignmentId];
                this.columnAssignmentName = base.Columns[COL_AssignmentName];
                this.columnAssignmentCode = base.Columns[COL_AssignmentCode];
                this.columnReferenceNo = base.Columns[COL_ReferenceNo];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutByName = base.Columns[COL_CheckedOutByName];
                this.columnCheckedOutTime = base.Columns[COL_CheckedOutTime];
                this.columnCheckedOutLocation = base.Columns[COL_CheckedOutLocation];
                this.columnCheckedOutMachine = base.Columns[COL_CheckedOutMachine];
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentId);
                this.columnTitle = new DataColumn(COL_Title, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnVersion = new DataColumn(COL_Version, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnAuthorId = new DataColumn(COL_AuthorId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuthorId);
                this.columnAuthorName = new DataColumn(COL_AuthorName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthorName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedById = new DataColumn(COL_CreatedById, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedById);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                
                this.columnApplicationTypeName = new DataColumn(COL_ApplicationTypeName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnApplicationTypeName);
                
                this.columnContactName = new DataColumn(COL_ContactName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContactName);
                this.columnContactId = new DataColumn(COL_ContactId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnAssignmentId = new DataColumn(COL_AssignmentId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentId);
                this.columnAssignmentName = new DataColumn(COL_AssignmentName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentName);
                this.columnAssignmentCode = new DataColumn(COL_AssignmentCode, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentCode);
                this.columnReferenceNo = new DataColumn(COL_ReferenceNo, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReferenceNo);
                this.columnCheckedOutBy = new DataColumn(COL_CheckedOutBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new DataColumn(COL_CheckedOutByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnCheckedOutTime = new DataColumn(COL_CheckedOutTime, typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutLocation = new DataColumn(COL_CheckedOutLocation, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnCheckedOutMachine = new DataColumn(COL_CheckedOutMachine, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);

                this.columnDocumentId.AllowDBNull = false;
                this.columnTitle.AllowDBNull = false;
                this.columnFilingCabinetId.AllowDBNull = false;
                this.columnVersion.AllowDBNull = false;
                this.columnAuthorName.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnCreatedById.AllowDBNull = false;
                this.columnCreatedByName.AllowDBNull = false;
                this.columnContactName.AllowDBNull = false;
                this.columnContactId.AllowDBNull = false;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentRow NewDocumentRow() {
                return ((DocumentRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DocumentRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(DocumentRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DocumentRowChanged != null)) {
                    this.DocumentRowChanged(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DocumentRowChanging != null)) {
                    this.DocumentRowChanging(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DocumentRowDeleted != null)) {
                    this.DocumentRowDeleted(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DocumentRowDeleting != null)) {
                    this.DocumentRowDeleting(this, new DocumentRowChangeEvent(((DocumentRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveDocumentRow(DocumentRow row) {
                this.Rows.Remove(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DocumentsCheckoutByTDSet ds = new DocumentsCheckoutByTDSet();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DocumentDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentRow : DataRow {
            private DocumentDataTable tableDocument;
            
            [System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableDocument = ((DocumentDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public int DocumentId {
                get {
                    return ((int)(this[this.tableDocument.DocumentIdColumn]));
                }
                set {
                    this[this.tableDocument.DocumentIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public string Title {
                get {
                    return ((string)(this[this.tableDocument.TitleColumn]));
                }
                set {
                    this[this.tableDocument.TitleColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int FilingCabinetId {
                get {
                    return ((int)(this[this.tableDocument.FilingCabinetIdColumn]));
                }
                set {
                    this[this.tableDocument.FilingCabinetIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int Version {
                get {
                    return ((int)(this[this.tableDocument.VersionColumn]));
                }
                set {
                    this[this.tableDocument.VersionColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int AuthorId {
                get {
                    try {
                        return ((int)(this[this.tableDocument.AuthorIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AuthorId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AuthorIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public string AuthorName {
                get {
                    return ((string)(this[this.tableDocument.AuthorNameColumn]));
                }
                set {
                    this[this.tableDocument.AuthorNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime DateCreated {
                get {
                    return ((System.DateTime)(this[this.tableDocument.DateCreatedColumn]));
                }
                set {
                    this[this.tableDocument.DateCreatedColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int CreatedById {
                get {
                    return ((int)(this[this.tableDocument.CreatedByIdColumn]));
                }
                set {
                    this[this.tableDocument.CreatedByIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public string CreatedByName {
                get {
                    return ((string)(this[this.tableDocument.CreatedByNameColumn]));
                }
                set {
                    this[this.tableDocument.CreatedByNameColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public string ContactName {
                get {
                    return ((string)(this[this.tableDocument.ContactNameColumn]));
                }
                set {
                    this[this.tableDocument.ContactNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int ContactId {
                get {
                    return ((int)(this[this.tableDocument.ContactIdColumn]));
                }
                set {
                    this[this.tableDocument.ContactIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public int AssignmentId {
                get {
                    try {
                        return ((int)(this[this.tableDocument.AssignmentIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AssignmentId\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AssignmentIdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string AssignmentName {
                get {
                    try {
                        return ((string)(this[this.tableDocument.AssignmentNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AssignmentName\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AssignmentNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public string AssignmentCode {
                get {
                    try {
                        return ((string)(this[this.tableDocument.AssignmentCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AssignmentCode\' in table \'Document\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocument.AssignmentCodeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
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
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsAuthorIdNull() {
                return this.IsNull(this.tableDocument.AuthorIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetAuthorIdNull() {
                this[this.tableDocument.AuthorIdColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsApplicationTypeNameNull() {
                return this.IsNull(this.tableDocument.ApplicationTypeNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetApplicationTypeNameNull() {
                this[this.tableDocument.ApplicationTypeNameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsAssignmentIdNull() {
                return this.IsNull(this.tableDocument.AssignmentIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetAssignmentIdNull() {
                this[this.tableDocument.AssignmentIdColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsAssignmentNameNull() {
                return this.IsNull(this.tableDocument.AssignmentNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetAssignmentNameNull() {
                this[this.tableDocument.AssignmentNameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsAssignmentCodeNull() {
                return this.IsNull(this.tableDocument.AssignmentCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetAssignmentCodeNull() {
                this[this.tableDocument.AssignmentCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsReferenceNoNull() {
                return this.IsNull(this.tableDocument.ReferenceNoColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetReferenceNoNull() {
                this[this.tableDocument.ReferenceNoColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckedOutByNull() {
                return this.IsNull(this.tableDocument.CheckedOutByColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckedOutByNull() {
                this[this.tableDocument.CheckedOutByColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckedOutByNameNull() {
                return this.IsNull(this.tableDocument.CheckedOutByNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckedOutByNameNull() {
                this[this.tableDocument.CheckedOutByNameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckedOutTimeNull() {
                return this.IsNull(this.tableDocument.CheckedOutTimeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckedOutTimeNull() {
                this[this.tableDocument.CheckedOutTimeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckedOutLocationNull() {
                return this.IsNull(this.tableDocument.CheckedOutLocationColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckedOutLocationNull() {
                this[this.tableDocument.CheckedOutLocationColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckedOutMachineNull() {
                return this.IsNull(this.tableDocument.CheckedOutMachineColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckedOutMachineNull() {
                this[this.tableDocument.CheckedOutMachineColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DocumentRowChangeEvent : System.EventArgs {
            
            private DocumentRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentRowChangeEvent(DocumentRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DocumentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void DocumentRowChangeEventHandler(object sender, DocumentRowChangeEvent e);
        
        public static DocumentsCheckoutByTDSet GetDocumentsCheckedOutBy(VALNEVIK.KM.Lib.Core.BePrimaryKey employeeId) {
            DocumentsCheckoutByTDSet data = new DocumentsCheckoutByTDSet();

            try {
                var p = VALNEVIK.KM.Lib.Core.Data.DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocListCheckedOutBy");
                p[0].Value = employeeId.ToInt();

                VALNEVIK.KM.Lib.Core.Data.DAC.ExecSP(data, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocListCheckedOutBy", p);
            }
            catch (VALNEVIK.KM.Lib.Core.Data.DACException e) {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("SqlException DocumentsCheckoutByTDSet.GetDocumentsCheckedOutBy: " + e.Message);
            }

            return data;
        }

        private static System.Data.Common.DataTableMapping[] GetMapping() {
            System.Data.Common.DataTableMapping[] tableMapping = new System.Data.Common.DataTableMapping[]{
                        new System.Data.Common.DataTableMapping("Table", VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.DOC_TABLE_NAME, new System.Data.Common.DataColumnMapping[] {
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_DocumentId, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_DocumentId),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_Title, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_Title),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_FilingCabinetId, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_FilingCabinetId),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_Version, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_Version), 
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ReferenceNo, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ReferenceNo),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AuthorId, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AuthorId),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AuthorName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AuthorName),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_DateCreated, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_DateCreated),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CreatedById, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CreatedById),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CreatedByName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CreatedByName),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ContactName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ContactName),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ContactId, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ContactId),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ApplicationTypeName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_ApplicationTypeName),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentId, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentId),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentName),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentCode, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_AssignmentCode), 
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutBy, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutBy),
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutByName, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutByName), 
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutTime, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutTime), 
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutLocation, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutLocation), 
                                    new System.Data.Common.DataColumnMapping(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutMachine, VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentsCheckoutByTDSet.COL_CheckedOutMachine)})};
            return tableMapping;
        }
    }
}
