/*
 * Holds the outstanding-document list returned by the DM_pGetAllOutstandingDocList procedure in a
 * typed DataSet with one table, tAllOutstandingDoc, of 44 columns. GetAllOutstandingDocList
 * creates the set, whose constructor builds the table and its columns, then passes it with
 * GetMapping's name-for-name column mapping to DAC.ExecSP. The COL_ constants name each column
 * once and feed the table schema, the column lookups in InitVars, the mapping and the grid keys.
 * The typed table and row classes cache DataColumn references, which InitVars must rebind whenever
 * the schema is rebuilt, as after cloning, XML or binary deserialization, or removal of the table.
 */
namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DocumentsOutstandingAllDocTDSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class DocumentsOutstandingAllDocTDSet : global::System.Data.DataSet {

        /// <summary>
        /// Name of the single table. The table constructor and GetMapping use this constant, but
        /// the dataset's lookups in the deserializing constructor, ReadXmlSerializable and InitVars
        /// use the same text as a literal, so the constant and those literals must stay equal or
        /// the cached table field binds to null.
        /// </summary>
        public const string DETAILS_TABLE_NAME = "tAllOutstandingDoc";

        /// <summary>
        /// Each COL_ value is both the column name inside the table and, in GetMapping, the source
        /// column name expected in the procedure's result, so changing a value renames the column
        /// on both sides at once and the procedure must then return the new name. AssignmentId,
        /// HasError and AuthorEmail have no constant and are named by literal text in InitClass and
        /// InitVars.
        /// </summary>
        public const string COL_ApprovalDetailId        = "ApprovalDetailId";
        public const string COL_ApprovalHeaderId        = "ApprovalHeaderId";
        public const string COL_DocumentId              = "DocumentId";
        public const string COL_VersionId               = "VersionId";
        public const string COL_ReferenceNo             = "ReferenceNo";
        public const string COL_DocumentStatusId        = "DocumentStatusId";
        public const string COL_Status                  = "Status";
        public const string COL_RequestedById           = "RequestedById";
        public const string COL_RequestedByName         = "RequestedByName";
        public const string COL_RequestedByEmail        = "RequestedByEmail";
        public const string COL_Subject                 = "Subject";
        public const string COL_ContactId               = "ContactId";
        public const string COL_ContactName             = "ContactName";
        public const string COL_DueDate                 = "DueDate";
        public const string COL_PriorityId              = "PriorityId";
        public const string COL_Priority                = "Priority";
        public const string COL_Title                   = "Title";
        public const string COL_ApproverId              = "ApproverId";
        public const string COL_ApproverName            = "ApproverName";
        public const string COL_ApproverEmail           = "ApproverEmail";
        public const string COL_ApplicationTypeName     = "ApplicationTypeName";
        public const string COL_DateCreated             = "DateCreated";
        public const string COL_CreatedBy               = "CreatedBy";
        public const string COL_CreatedByName           = "CreatedByName";
        public const string COL_AssignmentName          = "AssignmentName";
        public const string COL_Assignmentcode          = "Assignmentcode";
        public const string COL_SendViaPost             = "SendViaPost";
        public const string COL_IsApprovalRequired      = "IsApprovalRequired";
        public const string COL_CheckedOutBy            = "CheckedOutBy";
        public const string COL_CheckedOutByName        = "CheckedOutByName";
        public const string COL_CheckedOutTime          = "CheckedOutTime";
        public const string COL_CheckedOutMachine       = "CheckedOutMachine";
        public const string COL_CheckedOutLocation      = "CheckedOutLocation";
        public const string COL_Author                  = "Author";
        public const string COL_AuthorName              = "AuthorName";
        public const string COL_LinkStatus              = "LinkStatus";
        public const string COL_ClientPartner           = "ClientPartner";
        public const string COL_ClientPartnerId          = "ClientPartnerId";
        public const string COL_ClientDept              = "ClientDept";
        public const string COL_ClientOffice            = "ClientOffice";
        public const string COL_ClientCompany          = "ClientCompany";

        // Grid column keys of the list (the key of each grid column is its column name).
        public const string ApprovalDetailIdKey = COL_ApprovalDetailId;
        /// <summary>
        /// Only 32 of the 41 COL_ columns get a key: RequestedById, ReferenceNo, DocumentStatusId,
        /// ContactId, ApproverId, CreatedBy, Assignmentcode, Author and ClientPartnerId have none.
        /// Because each key is defined as its COL_ constant, a key always equals its table column
        /// name and follows any rename automatically.
        /// </summary>
        public const string ApprovalHeaderIdKey = COL_ApprovalHeaderId;
        public const string DocumentIdKey = COL_DocumentId;
        public const string VersionIdKey = COL_VersionId;
        public const string StatusKey = COL_Status;
        public const string RequestedByEmailKey = COL_RequestedByEmail;
        public const string RequestedByNameKey = COL_RequestedByName;
        public const string SubjectKey = COL_Subject;
        public const string ContactNameKey = COL_ContactName;
        public const string DueDateKey = COL_DueDate;
        public const string PriorityIdKey = COL_PriorityId;
        public const string PriorityKey = COL_Priority;
        public const string TitleKey = COL_Title;
        public const string ApproverEmailKey = COL_ApproverEmail;
        public const string ApproverNameKey = COL_ApproverName;
        public const string ApplicationTypeNameKey = COL_ApplicationTypeName;
        public const string DateCreatedKey = COL_DateCreated;
        public const string CreatedByNameKey = COL_CreatedByName;
        public const string AssignmentNameKey = COL_AssignmentName;
        public const string SendViaPostKey = COL_SendViaPost;
        public const string IsApprovalRequiredKey = COL_IsApprovalRequired;
        public const string CheckedOutByKey = COL_CheckedOutBy;
        public const string CheckedOutByNameKey = COL_CheckedOutByName;
        public const string CheckedOutTimeKey = COL_CheckedOutTime;
        public const string CheckedOutMachineKey = COL_CheckedOutMachine;
        public const string CheckedOutLocationKey = COL_CheckedOutLocation;
        public const string AuthorNameKey = COL_AuthorName;
        public const string LinkStatusKey = COL_LinkStatus;
        public const string ClientPartnerKey = COL_ClientPartner;
        public const string ClientDeptKey = COL_ClientDept;
        public const string ClientOfficeKey = COL_ClientOffice;
        public const string ClientCompanyKey = COL_ClientCompany;


        /// <summary>
        /// Cached reference to the table inside Tables. InitClass sets it when the set is built,
        /// and InitVars rebinds it by name, leaving it null when the set holds no table of that
        /// name.
        /// </summary>
        private tAllOutstandingDocDataTable tabletAllOutstandingDoc;

        /// <summary>
        /// Backing field for SchemaSerializationMode. It starts at IncludeSchema, so serialization
        /// writes the schema along with the data unless a caller switches the property to
        /// ExcludeSchema.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds the typed schema between BeginInit and EndInit, then subscribes SchemaChanged to
        /// both the Tables and the Relations collections so that removing a table or relation later
        /// rebinds the cached table field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DocumentsOutstandingAllDocTDSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Runs when the set is rebuilt from ISerializable data. Passing false to the base
        /// constructor leaves schema and data loading to this body, which takes one path for a
        /// binary payload and another for an XML-based one, and in both cases subscribes
        /// SchemaChanged before returning.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DocumentsOutstandingAllDocTDSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payload: the base has already restored the tables, so only the dataset's
            // cached table field is bound; InitVars(false) skips the call into the table's own
            // InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // XML-based payload: the schema travels as a string under the XmlSchema entry, while
            // the rows are read later by GetSerializationData once the schema is in place.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first loaded into a throwaway plain DataSet so that
            // its table can be replaced by the typed class; with ExcludeSchema the schema text is
            // read straight into this set.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["tAllOutstandingDoc"] != null)) {
                    // The internal copy constructor copies only table-level settings, not columns,
                    // so the typed table starts with no columns; the Merge below supplies them
                    // from the plain set.
                    base.Tables.Add(new tAllOutstandingDocDataTable(ds.Tables["tAllOutstandingDoc"]));
                }
                // Set-level settings are copied from the schema before merging, so the merged
                // content lands under the same name, prefix, namespace, locale, case rule and
                // constraint setting.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // preserveChanges is false, and MissingSchemaAction.Add lets the merge create the
                // columns that the empty typed table lacks.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the table field and, through the table's InitVars, every column field to
                // the columns the merge just created; without this call the row properties would
                // read through null column fields.
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Rows are loaded only after the schema exists, because they need the columns to land
            // in.
            this.GetSerializationData(info, context);
            // Subscribed after loading, so the table added above never reaches the handler; the
            // handler itself reacts only to removals.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Typed access to the table. It returns the cached field, which is the same instance as
        /// Tables[DETAILS_TABLE_NAME] while that table is present and null after SchemaChanged has
        /// handled its removal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tAllOutstandingDocDataTable tAllOutstandingDoc {
            get {
                return this.tabletAllOutstandingDoc;
            }
        }
        
        /// <summary>
        /// Visible and browsable so a designer can choose between IncludeSchema and ExcludeSchema.
        /// When the set is written, this value decides whether the schema goes out with the data,
        /// which in turn decides the branch taken when the payload is read back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Browsable(true)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        /// <summary>
        /// Hides the base Tables property only to mark it hidden from designer serialization; it
        /// returns the very same collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: the base Relations collection, hidden from designer serialization. This
        /// set defines no relations of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Hook the base DataSet calls when it needs the derived set to build its own schema; it
        /// repeats the public constructor's InitClass step between BeginInit and EndInit but does
        /// not subscribe SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone copies the schema, without rows, into a new instance of this class. InitVars
        /// then rebinds the clone's cached table and column fields by name to the table and columns
        /// the clone actually holds, so the typed properties of the clone never point at this set's
        /// objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DocumentsOutstandingAllDocTDSet cln = ((DocumentsOutstandingAllDocTDSet)(base.Clone()));
            cln.InitVars();
            // The mode is copied explicitly so the clone serializes the same way as this set.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the Tables collection; the
        /// table is rebuilt by InitClass when the set is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same as ShouldSerializeTables, for the Relations collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Read side of XML serialization. With an inline schema the set is cleared and refilled
        /// through a plain DataSet in the same steps as the deserializing constructor; otherwise
        /// the XML is read into the existing typed table. Either way InitVars runs last so the
        /// cached fields match the resulting columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties this set, including the table InitClass created, so the typed
                // table added below is the only table of that name.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Reads schema and data together; the rows stay in the plain set until the Merge
                // copies them across.
                ds.ReadXml(reader);
                if ((ds.Tables["tAllOutstandingDoc"] != null)) {
                    base.Tables.Add(new tAllOutstandingDocDataTable(ds.Tables["tAllOutstandingDoc"]));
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
                // ExcludeSchema path: the data is read into this set's own table and columns, then
                // the cached fields are rebound.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this set's schema as an XmlSchema object by writing it into memory and parsing
        /// it back. GetTypedDataSetSchema and GetTypedTableSchema both use the result for their
        /// duplicate check and for adding to the schema set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream; without this the reader would start at the end and find nothing
            // to parse.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand that rebinds the table field and the table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Rebinds the cached table by name. When initTable is true and the table exists, the table
        /// rebinds its own column fields as well. Example: after the table is removed, the lookup
        /// returns null, the field becomes null and the column step is skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tabletAllOutstandingDoc = ((tAllOutstandingDocDataTable)(base.Tables["tAllOutstandingDoc"]));
            if ((initTable == true)) {
                if ((this.tabletAllOutstandingDoc != null)) {
                    this.tabletAllOutstandingDoc.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set-level identity and creates the single typed table. The public constructor
        /// and InitializeDerivedDataSet both call it between BeginInit and EndInit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DocumentsOutstandingAllDocTDSet";
            this.Prefix = "";
            // This XML namespace is reused as the namespace of the any element in
            // GetTypedDataSetSchema and as the fixed namespace attribute in GetTypedTableSchema,
            // so changing it changes both schemas.
            this.Namespace = "http://tempuri.org/DocumentsOutstandingAllDocTDSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The typed table's own constructor names the table and builds all 44 columns, so the
            // table is complete before it is added.
            this.tabletAllOutstandingDoc = new tAllOutstandingDocDataTable();
            base.Tables.Add(this.tabletAllOutstandingDoc);
        }

        /// <summary>
        /// Tells designer serialization not to persist the tAllOutstandingDoc property, in line
        /// with ShouldSerializeTables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializetAllOutstandingDoc() {
            return false;
        }
        
        /// <summary>
        /// Shared handler for the Tables and Relations collections that acts only on removals.
        /// Example: removing tAllOutstandingDoc from Tables makes InitVars set the cached field to
        /// null, so the tAllOutstandingDoc property stops returning a table that no longer belongs
        /// to the set. Adds and refreshes are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named by the XmlSchemaProviderAttribute on the class. It describes the
        /// set to XML serialization as a sequence holding one any element in the set's namespace,
        /// and adds the set's full schema to xs unless a schema for that namespace already passes
        /// the byte comparison below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is built only to read its namespace and its schema.
            DocumentsOutstandingAllDocTDSet ds = new DocumentsOutstandingAllDocTDSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The comparison runs only when xs already holds schemas for the target namespace;
            // otherwise control goes straight to the Add.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // Our schema is written once into s1; each candidate is written into s2, which
                    // is cleared first with SetLength(0) so bytes from a longer earlier candidate
                    // cannot pad its length.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Candidates of a different length are skipped at once. For equal lengths
                        // both streams are rewound and read in step until s1 reaches its end or a
                        // read pair of bytes differs.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // When s1 was read to its end the candidate is treated as already
                            // present and the type is returned without adding. Example: two
                            // 2,000-byte writes that agree throughout leave s1.Position at 2,000.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // Closes both memory streams on every exit, including the early return from
                    // inside the loop.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs had no schema for the namespace or no candidate passed the
            // comparison; the set's schema is added so the type's any element can be resolved.
            xs.Add(dsSchema);
            return type;
        }

        /// <summary>
        /// Creates an empty typed set and passes it, the column mapping, the DM connection string
        /// from BoInit and the procedure name to DAC.ExecSP, then returns the set. A DACException
        /// is logged at debug level with its message prefixed by this method's name and thrown
        /// again; any other exception passes through without this log entry.
        /// </summary>
        public static DocumentsOutstandingAllDocTDSet GetAllOutstandingDocList() {
            DocumentsOutstandingAllDocTDSet ds = new DocumentsOutstandingAllDocTDSet();
            try {
                global::VALNEVIK.KM.Lib.Core.Data.DAC.ExecSP(ds, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllOutstandingDocList");
            }
            catch (global::VALNEVIK.KM.Lib.Core.Data.DACException ex) {
                global::VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("SqlException DocumentsOutstandingAllDocTDSet.GetAllOutstandingDocList: " + ex.Message);
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// Builds one DataTableMapping that routes the source table named Table, the name a data
        /// adapter gives the first result set, into tAllOutstandingDoc, mapping each column to the
        /// same name. It lists the 41 COL_ columns; AssignmentId, HasError and AuthorEmail exist in
        /// the table but have no entry here. The order of entries does not matter because matching
        /// is by name.
        /// </summary>
        private static global::System.Data.Common.DataTableMapping[] GetMapping() {
            global::System.Data.Common.DataTableMapping[] mappings = new global::System.Data.Common.DataTableMapping[] {
                new global::System.Data.Common.DataTableMapping("Table", DETAILS_TABLE_NAME, new global::System.Data.Common.DataColumnMapping[] {
                    new global::System.Data.Common.DataColumnMapping(COL_ApprovalDetailId, COL_ApprovalDetailId),
                    new global::System.Data.Common.DataColumnMapping(COL_ApprovalHeaderId, COL_ApprovalHeaderId),
                    new global::System.Data.Common.DataColumnMapping(COL_RequestedById, COL_RequestedById),
                    new global::System.Data.Common.DataColumnMapping(COL_RequestedByName, COL_RequestedByName),
                    new global::System.Data.Common.DataColumnMapping(COL_PriorityId, COL_PriorityId),
                    new global::System.Data.Common.DataColumnMapping(COL_Priority, COL_Priority),
                    new global::System.Data.Common.DataColumnMapping(COL_DocumentId, COL_DocumentId),
                    new global::System.Data.Common.DataColumnMapping(COL_VersionId, COL_VersionId),
                    new global::System.Data.Common.DataColumnMapping(COL_ReferenceNo, COL_ReferenceNo),
                    new global::System.Data.Common.DataColumnMapping(COL_DueDate, COL_DueDate),
                    new global::System.Data.Common.DataColumnMapping(COL_Subject, COL_Subject),
                    new global::System.Data.Common.DataColumnMapping(COL_RequestedByEmail, COL_RequestedByEmail),
                    new global::System.Data.Common.DataColumnMapping(COL_ContactId, COL_ContactId),
                    new global::System.Data.Common.DataColumnMapping(COL_ContactName, COL_ContactName),
                    new global::System.Data.Common.DataColumnMapping(COL_Title, COL_Title),
                    new global::System.Data.Common.DataColumnMapping(COL_ApproverId, COL_ApproverId),
                    new global::System.Data.Common.DataColumnMapping(COL_ApproverName, COL_ApproverName),
                    new global::System.Data.Common.DataColumnMapping(COL_ApproverEmail, COL_ApproverEmail),
                    new global::System.Data.Common.DataColumnMapping(COL_ApplicationTypeName, COL_ApplicationTypeName),
                    new global::System.Data.Common.DataColumnMapping(COL_DateCreated, COL_DateCreated),
                    new global::System.Data.Common.DataColumnMapping(COL_CreatedBy, COL_CreatedBy),
                    new global::System.Data.Common.DataColumnMapping(COL_CreatedByName, COL_CreatedByName),
                    new global::System.Data.Common.DataColumnMapping(COL_AssignmentName, COL_AssignmentName),
                    new global::System.Data.Common.DataColumnMapping(COL_Assignmentcode, COL_Assignmentcode),
                    new global::System.Data.Common.DataColumnMapping(COL_SendViaPost, COL_SendViaPost),
                    new global::System.Data.Common.DataColumnMapping(COL_IsApprovalRequired, COL_IsApprovalRequired),
                    new global::System.Data.Common.DataColumnMapping(COL_CheckedOutBy, COL_CheckedOutBy),
                    new global::System.Data.Common.DataColumnMapping(COL_CheckedOutByName, COL_CheckedOutByName),
                    new global::System.Data.Common.DataColumnMapping(COL_CheckedOutTime, COL_CheckedOutTime),
                    new global::System.Data.Common.DataColumnMapping(COL_CheckedOutMachine, COL_CheckedOutMachine),
                    new global::System.Data.Common.DataColumnMapping(COL_CheckedOutLocation, COL_CheckedOutLocation),
                    new global::System.Data.Common.DataColumnMapping(COL_AuthorName, COL_AuthorName),
                    new global::System.Data.Common.DataColumnMapping(COL_Author, COL_Author),
                    new global::System.Data.Common.DataColumnMapping(COL_Status, COL_Status),
                    new global::System.Data.Common.DataColumnMapping(COL_DocumentStatusId, COL_DocumentStatusId),
                    new global::System.Data.Common.DataColumnMapping(COL_LinkStatus, COL_LinkStatus),
                    new global::System.Data.Common.DataColumnMapping(COL_ClientPartner, COL_ClientPartner),
                    new global::System.Data.Common.DataColumnMapping(COL_ClientPartnerId, COL_ClientPartnerId),
                    new global::System.Data.Common.DataColumnMapping(COL_ClientDept, COL_ClientDept),
                    new global::System.Data.Common.DataColumnMapping(COL_ClientOffice, COL_ClientOffice),
                    new global::System.Data.Common.DataColumnMapping(COL_ClientCompany, COL_ClientCompany)})};
            // A new array is built on each call, so no caller shares or alters another's mapping.
            return mappings;
        }

        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.SerializableAttribute()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class tAllOutstandingDocDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// One cached DataColumn per table column, 44 in all. InitClass fills them as it
            /// creates the columns and InitVars refills them by name after the columns are
            /// replaced, so the typed row properties read these fields instead of searching Columns
            /// each time.
            /// </summary>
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
            /// <summary>
            /// AssignmentId, like HasError and AuthorEmail, has no COL_ constant; its name appears
            /// as literal text in InitClass and InitVars, and both literals must match.
            /// </summary>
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

            /// <summary>
            /// Default constructor: names the table from DETAILS_TABLE_NAME and builds every column
            /// in InitClass. The dataset's InitClass and this table's CreateInstance both rely on
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocDataTable() {
                this.TableName = DETAILS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps the settings of an untyped table read from a schema, without its columns or
            /// rows, which callers add afterwards through Merge. CaseSensitive, Locale and
            /// Namespace are copied only when they differ from those of the source table's DataSet,
            /// so a value that matches keeps following the owning set; table.DataSet must therefore
            /// be non-null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tAllOutstandingDocDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names through ToString rather than as objects.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Serialization constructor: the base restores columns and rows, then InitVars binds
            /// the cached column fields to the restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected tAllOutstandingDocDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column accessor returns its cached field, which is null if InitVars ran against
            /// a table that has no column of that name.
            /// </summary>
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
            
            /// <summary>
            /// Returns the AssignmentId column, which is named by literal text and has no entry in
            /// GetMapping.
            /// </summary>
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
            
            /// <summary>
            /// HasError is an ordinary bool column of this table; it is not the row error state
            /// that DataRow.HasErrors reports.
            /// </summary>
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
            
            /// <summary>
            /// Returns the AuthorEmail column, named by literal text and absent from GetMapping,
            /// like AssignmentId and HasError.
            /// </summary>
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
            
            /// <summary>
            /// Counts every row in Rows, which includes rows marked Deleted until their changes are
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access to Rows cast to the typed row; rows made through this table's
            /// NewRow are tAllOutstandingDocRow instances because of NewRowFromBuilder, so the cast
            /// holds for them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocRow this[int index] {
                get {
                    return ((tAllOutstandingDocRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of RowChanging, RowChanged, RowDeleting and RowDeleted. Each is
            /// raised from the matching override below, after the base event, and only when it has
            /// at least one subscriber.
            /// </summary>
            public event tAllOutstandingDocRowChangeEventHandler tAllOutstandingDocRowChanging;
            
            public event tAllOutstandingDocRowChangeEventHandler tAllOutstandingDocRowChanged;

            public event tAllOutstandingDocRowChangeEventHandler tAllOutstandingDocRowDeleting;
            
            public event tAllOutstandingDocRowChangeEventHandler tAllOutstandingDocRowDeleted;
            
            /// <summary>
            /// Adds a row already created by this table, for example one from
            /// NewtAllOutstandingDocRow filled through its properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddtAllOutstandingDocRow(tAllOutstandingDocRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. Values go in through ItemArray, which is
            /// positional, so the parameter order must match the column order in InitClass: index 0
            /// is ApprovalDetailId, index 9 DueDate, index 43 LinkStatus. Reordering columns in
            /// InitClass without reordering this array would put values into the wrong columns or
            /// fail on type conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocRow AddtAllOutstandingDocRow(int ApprovalDetailId, int ApprovalHeaderId, int DocumentId, int VersionId, int RequestedById, 
                    string RequestedByName, string RequestedByEmail, int ContactId, string ContactName, System.DateTime DueDate, int PriorityId, string Priority, 
                    string Title, string ClientPartner, int ClientPartnerId, string ClientDept, string ClientOffice, string ClientCompany, string Subject, string ReferenceNo, 
                    int ApproverId, string ApproverName, string ApproverEmail, string ApplicationTypeName, System.DateTime DateCreated, int CreatedBy, string CreatedByName, 
                    int AssignmentId, string AssignmentName, string Assignmentcode, bool SendViaPost, bool IsApprovalRequired, int CheckedOutBy, string CheckedOutByName, 
                    string AuthorName, int Author, string Status, int DocumentStatusId, bool HasError, 
                    System.DateTime CheckedOutTime, string CheckedOutMachine, string CheckedOutLocation, string AuthorEmail, bool LinkStatus) {
                // Every parameter has a non-nullable type, so this overload can leave no column
                // DBNull; call the matching SetXNull method on the returned row to clear one
                // afterwards.
                tAllOutstandingDocRow rowtAllOutstandingDocRow = ((tAllOutstandingDocRow)(this.NewRow()));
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
                        LinkStatus};
                rowtAllOutstandingDocRow.ItemArray = columnValuesArray;
                // Adding raises RowChanging and RowChanged with action Add, and with them the
                // typed events of this table.
                this.Rows.Add(rowtAllOutstandingDocRow);
                return rowtAllOutstandingDocRow;
            }

            /// <summary>
            /// Enumerates the untyped Rows collection in its order; each item can be cast to
            /// tAllOutstandingDocRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The copy comes from CreateInstance, so it is a typed table, but its columns are new
            /// objects; InitVars points the cached fields at them so the clone's rows read their
            /// own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                tAllOutstandingDocDataTable cln = ((tAllOutstandingDocDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base DataTable create a typed instance, rather than a plain DataTable, when
            /// it clones this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tAllOutstandingDocDataTable();
            }
            
            /// <summary>
            /// Rebinds each column field by name. A name the table lacks yields a null field rather
            /// than an error, so the missing column only becomes apparent when a row property or
            /// IsXNull method uses that field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {

                this.columnApprovalDetailId = base.Columns[COL_ApprovalDetailId];
                this.columnApprovalHeaderId = base.Columns[COL_ApprovalHeaderId];
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnVersionId = base.Columns[COL_VersionId];
                this.columnRequestedById = base.Columns[COL_RequestedById];
                this.columnRequestedByName = base.Columns[COL_RequestedByName];
                this.columnRequestedByEmail = base.Columns[COL_RequestedByEmail];
                this.columnContactId = base.Columns[COL_ContactId];
                this.columnContactName = base.Columns[COL_ContactName];
                this.columnDueDate = base.Columns[COL_DueDate];
                this.columnPriorityId = base.Columns[COL_PriorityId];
                this.columnPriority = base.Columns[COL_Priority];
                this.columnTitle = base.Columns[COL_Title];
                this.columnClientPartner = base.Columns[COL_ClientPartner];
                this.columnClientPartnerId = base.Columns[COL_ClientPartnerId];
                this.columnClientDept = base.Columns[COL_ClientDept];
                this.columnClientOffice = base.Columns[COL_ClientOffice];
                this.columnClientCompany = base.Columns[COL_ClientCompany];
                this.columnSubject = base.Columns[COL_Subject];
                this.columnReferenceNo = base.Columns[COL_ReferenceNo];
                this.columnApproverId = base.Columns[COL_ApproverId];
                this.columnApproverName = base.Columns[COL_ApproverName];
                this.columnApproverEmail = base.Columns[COL_ApproverEmail];
                this.columnApplicationTypeName = base.Columns[COL_ApplicationTypeName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnCreatedBy = base.Columns[COL_CreatedBy];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                // AssignmentId, HasError and AuthorEmail are looked up by literal text that must
                // match the literals used in InitClass.
                this.columnAssignmentId = base.Columns["AssignmentId"];
                this.columnAssignmentName = base.Columns[COL_AssignmentName];
                this.columnAssignmentcode = base.Columns[COL_Assignmentcode];
                this.columnSendViaPost = base.Columns[COL_SendViaPost];
                this.columnIsApprovalRequired = base.Columns[COL_IsApprovalRequired];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutByName = base.Columns[COL_CheckedOutByName];
                this.columnAuthorName = base.Columns[COL_AuthorName];
                this.columnAuthor = base.Columns[COL_Author];
                this.columnStatus = base.Columns[COL_Status];
                this.columnDocumentStatusId = base.Columns[COL_DocumentStatusId];
                this.columnHasError = base.Columns["HasError"];
                this.columnCheckedOutTime = base.Columns[COL_CheckedOutTime];
                this.columnCheckedOutMachine = base.Columns[COL_CheckedOutMachine];
                this.columnCheckedOutLocation = base.Columns[COL_CheckedOutLocation];
                this.columnAuthorEmail = base.Columns["AuthorEmail"];
                this.columnLinkStatus = base.Columns[COL_LinkStatus];
            }
            
            /// <summary>
            /// Creates the 44 columns in the fixed order the ItemArray in AddtAllOutstandingDocRow
            /// relies on, each written as an XML element, with int for ids, string for names and
            /// text, DateTime for DueDate, DateCreated and CheckedOutTime, and bool for
            /// SendViaPost, IsApprovalRequired, HasError and LinkStatus. No column sets AllowDBNull
            /// to false, a default value or a key, so every column accepts DBNull and a new row
            /// starts with DBNull throughout.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnApprovalDetailId = new global::System.Data.DataColumn(COL_ApprovalDetailId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalDetailId);
                this.columnApprovalHeaderId = new global::System.Data.DataColumn(COL_ApprovalHeaderId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalHeaderId);
                this.columnDocumentId = new global::System.Data.DataColumn(COL_DocumentId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentId);
                this.columnVersionId = new global::System.Data.DataColumn(COL_VersionId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionId);
                this.columnRequestedById = new global::System.Data.DataColumn(COL_RequestedById, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedById);
                this.columnRequestedByName = new global::System.Data.DataColumn(COL_RequestedByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedByName);
                this.columnRequestedByEmail = new global::System.Data.DataColumn(COL_RequestedByEmail, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestedByEmail);
                this.columnContactId = new global::System.Data.DataColumn(COL_ContactId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnContactName = new global::System.Data.DataColumn(COL_ContactName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactName);
                // The column accepts DBNull, but the typed DueDate getter throws on it, so readers
                // check IsDueDateNull first.
                this.columnDueDate = new global::System.Data.DataColumn(COL_DueDate, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnPriorityId = new global::System.Data.DataColumn(COL_PriorityId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriorityId);
                this.columnPriority = new global::System.Data.DataColumn(COL_Priority, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriority);
                this.columnTitle = new global::System.Data.DataColumn(COL_Title, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnClientPartner = new global::System.Data.DataColumn(COL_ClientPartner, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientPartner);
                this.columnClientPartnerId = new global::System.Data.DataColumn(COL_ClientPartnerId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientPartnerId);
                this.columnClientDept = new global::System.Data.DataColumn(COL_ClientDept, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientDept);
                this.columnClientOffice = new global::System.Data.DataColumn(COL_ClientOffice, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientOffice);
                this.columnClientCompany = new global::System.Data.DataColumn(COL_ClientCompany, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientCompany);
                this.columnSubject = new global::System.Data.DataColumn(COL_Subject, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubject);
                this.columnReferenceNo = new global::System.Data.DataColumn(COL_ReferenceNo, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceNo);
                this.columnApproverId = new global::System.Data.DataColumn(COL_ApproverId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverId);
                this.columnApproverName = new global::System.Data.DataColumn(COL_ApproverName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverName);
                this.columnApproverEmail = new global::System.Data.DataColumn(COL_ApproverEmail, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproverEmail);
                this.columnApplicationTypeName = new global::System.Data.DataColumn(COL_ApplicationTypeName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicationTypeName);
                this.columnDateCreated = new global::System.Data.DataColumn(COL_DateCreated, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedBy = new global::System.Data.DataColumn(COL_CreatedBy, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedBy);
                this.columnCreatedByName = new global::System.Data.DataColumn(COL_CreatedByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnAssignmentId = new global::System.Data.DataColumn("AssignmentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentId);
                this.columnAssignmentName = new global::System.Data.DataColumn(COL_AssignmentName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentName);
                this.columnAssignmentcode = new global::System.Data.DataColumn(COL_Assignmentcode, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentcode);
                // Bool columns hold true, false or DBNull; the typed getters throw on DBNull
                // instead of reading it as false.
                this.columnSendViaPost = new global::System.Data.DataColumn(COL_SendViaPost, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendViaPost);
                this.columnIsApprovalRequired = new global::System.Data.DataColumn(COL_IsApprovalRequired, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsApprovalRequired);
                this.columnCheckedOutBy = new global::System.Data.DataColumn(COL_CheckedOutBy, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new global::System.Data.DataColumn(COL_CheckedOutByName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnAuthorName = new global::System.Data.DataColumn(COL_AuthorName, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorName);
                this.columnAuthor = new global::System.Data.DataColumn(COL_Author, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthor);
                this.columnStatus = new global::System.Data.DataColumn(COL_Status, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDocumentStatusId = new global::System.Data.DataColumn(COL_DocumentStatusId, typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentStatusId);
                // HasError is stored per row as data and is unrelated to the error state DataRow
                // keeps for each row.
                this.columnHasError = new global::System.Data.DataColumn("HasError", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasError);
                this.columnCheckedOutTime = new global::System.Data.DataColumn(COL_CheckedOutTime, typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutMachine = new global::System.Data.DataColumn(COL_CheckedOutMachine, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnCheckedOutLocation = new global::System.Data.DataColumn(COL_CheckedOutLocation, typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                // AuthorEmail is named here by literal text; InitVars looks it up with the same
                // text.
                this.columnAuthorEmail = new global::System.Data.DataColumn("AuthorEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorEmail);
                this.columnLinkStatus = new global::System.Data.DataColumn(COL_LinkStatus, typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkStatus);
            }
            
            /// <summary>
            /// Creates a detached typed row with this table's columns, all DBNull; it joins the
            /// table only when passed to AddtAllOutstandingDocRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocRow NewtAllOutstandingDocRow() {
                return ((tAllOutstandingDocRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Factory the base NewRow goes through; it is what makes NewRow return
            /// tAllOutstandingDocRow and keeps the casts elsewhere in this class valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tAllOutstandingDocRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(tAllOutstandingDocRow);
            }
            
            /// <summary>
            /// Calls the base first, so untyped RowChanged handlers run before the typed ones, then
            /// wraps the row and its action in a tAllOutstandingDocRowChangeEvent for
            /// tAllOutstandingDocRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tAllOutstandingDocRowChanged != null)) {
                    this.tAllOutstandingDocRowChanged(this, new tAllOutstandingDocRowChangeEvent(((tAllOutstandingDocRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for RowChanging: untyped handlers run first, and typed handlers run while
            /// the change is still pending.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tAllOutstandingDocRowChanging != null)) {
                    this.tAllOutstandingDocRowChanging(this, new tAllOutstandingDocRowChangeEvent(((tAllOutstandingDocRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By the time RowDeleted fires the row is marked Deleted, so handlers cannot read its
            /// current values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tAllOutstandingDocRowDeleted != null)) {
                    this.tAllOutstandingDocRowDeleted(this, new tAllOutstandingDocRowChangeEvent(((tAllOutstandingDocRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// RowDeleting fires before the row is marked, so handlers can still read its current
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tAllOutstandingDocRowDeleting != null)) {
                    this.tAllOutstandingDocRowDeleting(this, new tAllOutstandingDocRowChangeEvent(((tAllOutstandingDocRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection outright instead of marking it
            /// Deleted, so no Deleted row remains for change tracking.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovetAllOutstandingDocRow(tAllOutstandingDocRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table type on its own. The complex type is a sequence of any
            /// number of XML Schema elements followed by at least one diffgram element, both
            /// processed laxly, plus fixed namespace and tableTypeName attributes naming this table
            /// class. The dataset schema then goes into xs through the same compare-before-add
            /// steps as GetTypedDataSetSchema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocumentsOutstandingAllDocTDSet ds = new DocumentsOutstandingAllDocTDSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // A MaxOccurs of decimal.MaxValue is how an XmlSchemaParticle expresses an
                // unbounded count.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The diffgram element must occur at least once; MaxOccurs is left at its default
                // of one.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // ds.Namespace is the namespace the dataset's InitClass set, so this fixed
                // attribute follows any change made there.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tAllOutstandingDocDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same duplicate check as in GetTypedDataSetSchema: a candidate of equal length
                // read through to the end of s1 counts as present and skips the Add.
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
                // Reached when xs has no schema for the namespace or no candidate passed the
                // comparison.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tAllOutstandingDocRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning typed table, cached at construction so each property reaches its column field
            /// without casting Table every time. The reference itself stays valid for the row's
            /// lifetime, but the column fields it reads are replaced whenever the table's InitVars
            /// runs.
            /// </summary>
            private tAllOutstandingDocDataTable tabletAllOutstandingDoc;
            
            /// <summary>
            /// Internal; rows are obtained through the table's NewRow, which reaches this
            /// constructor via NewRowFromBuilder and supplies the builder the base requires.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tAllOutstandingDocRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletAllOutstandingDoc = ((tAllOutstandingDocDataTable)(this.Table));
            }
            
            /// <summary>
            /// Each typed getter reads the current value and casts it. A DBNull value fails the
            /// cast with InvalidCastException, which is rethrown as StrongTypingException naming
            /// the column, with the original kept as inner exception; test IsApprovalDetailIdNull
            /// first. Each setter writes through the column, which converts the value to the
            /// column's type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApprovalDetailId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.ApprovalDetailIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApprovalDetailId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApprovalDetailIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApprovalHeaderId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.ApprovalHeaderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApprovalHeaderId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApprovalHeaderIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.DocumentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.DocumentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VersionId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.VersionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VersionId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.VersionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RequestedById {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.RequestedByIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedById\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.RequestedByIdColumn] = value;
                }
            }
            
            /// <summary>
            /// For string columns DBNull and an empty string differ: an empty string is returned
            /// normally, while DBNull throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RequestedByName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.RequestedByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedByName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.RequestedByNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RequestedByEmail {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.RequestedByEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequestedByEmail\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.RequestedByEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContactId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.ContactIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ContactIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ContactNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ContactNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Example: after SetDueDateNull this getter throws StrongTypingException; it never
            /// falls back to DateTime.MinValue or any other placeholder date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletAllOutstandingDoc.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PriorityId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.PriorityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PriorityId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.PriorityIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Priority {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.PriorityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Priority\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.PriorityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientPartner {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ClientPartnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientPartner\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ClientPartnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ClientPartnerId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.ClientPartnerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientPartnerId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ClientPartnerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientDept {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ClientDeptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientDept\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ClientDeptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientOffice {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ClientOfficeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientOffice\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ClientOfficeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientCompany {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ClientCompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClientCompany\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ClientCompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Subject {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.SubjectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Subject\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.SubjectColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceNo {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ReferenceNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReferenceNo\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ReferenceNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApproverId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.ApproverIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApproverIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApproverName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ApproverNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApproverNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApproverEmail {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ApproverEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApproverEmail\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApproverEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplicationTypeName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.ApplicationTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplicationTypeName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.ApplicationTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletAllOutstandingDoc.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CreatedBy {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.CreatedByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatedBy\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CreatedByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatedByName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.CreatedByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatedByName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CreatedByNameColumn] = value;
                }
            }
            
            /// <summary>
            /// AssignmentId starts as DBNull on every new row, like all other columns, so read it
            /// only after IsAssignmentIdNull returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AssignmentId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.AssignmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssignmentId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AssignmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AssignmentName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.AssignmentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssignmentName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AssignmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Assignmentcode {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.AssignmentcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Assignmentcode\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AssignmentcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull throws here rather than reading as false, so code that treats a missing flag
            /// as false must call IsSendViaPostNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SendViaPost {
                get {
                    try {
                        return ((bool)(this[this.tabletAllOutstandingDoc.SendViaPostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SendViaPost\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.SendViaPostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalRequired {
                get {
                    try {
                        return ((bool)(this[this.tabletAllOutstandingDoc.IsApprovalRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsApprovalRequired\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.IsApprovalRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CheckedOutBy {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.CheckedOutByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutBy\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CheckedOutByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutByName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.CheckedOutByNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutByName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CheckedOutByNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuthorName {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.AuthorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuthorName\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AuthorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Author {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.AuthorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Author\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AuthorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentStatusId {
                get {
                    try {
                        return ((int)(this[this.tabletAllOutstandingDoc.DocumentStatusIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentStatusId\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.DocumentStatusIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the HasError data column; setting a row or column error on this row does not
            /// change it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasError {
                get {
                    try {
                        return ((bool)(this[this.tabletAllOutstandingDoc.HasErrorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HasError\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.HasErrorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CheckedOutTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletAllOutstandingDoc.CheckedOutTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutTime\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CheckedOutTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutMachine {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.CheckedOutMachineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutMachine\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CheckedOutMachineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckedOutLocation {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.CheckedOutLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckedOutLocation\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.CheckedOutLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuthorEmail {
                get {
                    try {
                        return ((string)(this[this.tabletAllOutstandingDoc.AuthorEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuthorEmail\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.AuthorEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool getter with the same DBNull rule as SendViaPost; check IsLinkStatusNull before
            /// reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LinkStatus {
                get {
                    try {
                        return ((bool)(this[this.tabletAllOutstandingDoc.LinkStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LinkStatus\' in table \'tAllOutstandingDoc\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletAllOutstandingDoc.LinkStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests for DBNull in the row's current version through DataRow.IsNull; this is the
            /// check to make before the matching typed getter, which throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalDetailIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApprovalDetailIdColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, the same value as DBNull.Value, which the column accepts
            /// because InitClass leaves AllowDBNull at true; the assignment raises the row change
            /// events like any other set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApprovalDetailIdNull() {
                this[this.tabletAllOutstandingDoc.ApprovalDetailIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApprovalHeaderIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApprovalHeaderIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApprovalHeaderIdNull() {
                this[this.tabletAllOutstandingDoc.ApprovalHeaderIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.DocumentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentIdNull() {
                this[this.tabletAllOutstandingDoc.DocumentIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.VersionIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionIdNull() {
                this[this.tabletAllOutstandingDoc.VersionIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.RequestedByIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByIdNull() {
                this[this.tabletAllOutstandingDoc.RequestedByIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.RequestedByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByNameNull() {
                this[this.tabletAllOutstandingDoc.RequestedByNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequestedByEmailNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.RequestedByEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequestedByEmailNull() {
                this[this.tabletAllOutstandingDoc.RequestedByEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ContactIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactIdNull() {
                this[this.tabletAllOutstandingDoc.ContactIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ContactNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNameNull() {
                this[this.tabletAllOutstandingDoc.ContactNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true for a row whose DueDate was never set or was cleared with
            /// SetDueDateNull; the DueDate getter throws in exactly those cases.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tabletAllOutstandingDoc.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.PriorityIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityIdNull() {
                this[this.tabletAllOutstandingDoc.PriorityIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityNull() {
                this[this.tabletAllOutstandingDoc.PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tabletAllOutstandingDoc.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientPartnerNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ClientPartnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientPartnerNull() {
                this[this.tabletAllOutstandingDoc.ClientPartnerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientPartnerIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ClientPartnerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientPartnerIdNull() {
                this[this.tabletAllOutstandingDoc.ClientPartnerIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientDeptNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ClientDeptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientDeptNull() {
                this[this.tabletAllOutstandingDoc.ClientDeptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientOfficeNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ClientOfficeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientOfficeNull() {
                this[this.tabletAllOutstandingDoc.ClientOfficeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientCompanyNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ClientCompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientCompanyNull() {
                this[this.tabletAllOutstandingDoc.ClientCompanyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubjectNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.SubjectColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubjectNull() {
                this[this.tabletAllOutstandingDoc.SubjectColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReferenceNoNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ReferenceNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReferenceNoNull() {
                this[this.tabletAllOutstandingDoc.ReferenceNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApproverIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverIdNull() {
                this[this.tabletAllOutstandingDoc.ApproverIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApproverNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverNameNull() {
                this[this.tabletAllOutstandingDoc.ApproverNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverEmailNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApproverEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverEmailNull() {
                this[this.tabletAllOutstandingDoc.ApproverEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplicationTypeNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.ApplicationTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplicationTypeNameNull() {
                this[this.tabletAllOutstandingDoc.ApplicationTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tabletAllOutstandingDoc.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatedByNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CreatedByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatedByNull() {
                this[this.tabletAllOutstandingDoc.CreatedByColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatedByNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CreatedByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatedByNameNull() {
                this[this.tabletAllOutstandingDoc.CreatedByNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Every new row answers true here until AssignmentId is assigned, since the column has
            /// no default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AssignmentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentIdNull() {
                this[this.tabletAllOutstandingDoc.AssignmentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AssignmentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentNameNull() {
                this[this.tabletAllOutstandingDoc.AssignmentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentcodeNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AssignmentcodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentcodeNull() {
                this[this.tabletAllOutstandingDoc.AssignmentcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSendViaPostNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.SendViaPostColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSendViaPostNull() {
                this[this.tabletAllOutstandingDoc.SendViaPostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsApprovalRequiredNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.IsApprovalRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsApprovalRequiredNull() {
                this[this.tabletAllOutstandingDoc.IsApprovalRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutByNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CheckedOutByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutByNull() {
                this[this.tabletAllOutstandingDoc.CheckedOutByColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutByNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CheckedOutByNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutByNameNull() {
                this[this.tabletAllOutstandingDoc.CheckedOutByNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorNameNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AuthorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorNameNull() {
                this[this.tabletAllOutstandingDoc.AuthorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AuthorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorNull() {
                this[this.tabletAllOutstandingDoc.AuthorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tabletAllOutstandingDoc.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentStatusIdNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.DocumentStatusIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentStatusIdNull() {
                this[this.tabletAllOutstandingDoc.DocumentStatusIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the HasError column only; it says nothing about DataRow.HasErrors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHasErrorNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.HasErrorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHasErrorNull() {
                this[this.tabletAllOutstandingDoc.HasErrorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutTimeNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CheckedOutTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutTimeNull() {
                this[this.tabletAllOutstandingDoc.CheckedOutTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutMachineNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CheckedOutMachineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutMachineNull() {
                this[this.tabletAllOutstandingDoc.CheckedOutMachineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckedOutLocationNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.CheckedOutLocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckedOutLocationNull() {
                this[this.tabletAllOutstandingDoc.CheckedOutLocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthorEmailNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.AuthorEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthorEmailNull() {
                this[this.tabletAllOutstandingDoc.AuthorEmailColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when LinkStatus holds DBNull, the one state the bool LinkStatus getter
            /// cannot return.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLinkStatusNull() {
                return this.IsNull(this.tabletAllOutstandingDoc.LinkStatusColumn);
            }
            
            /// <summary>
            /// Clearing goes through the indexer, so it raises RowChanging and RowChanged, and with
            /// them the typed events of the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLinkStatusNull() {
                this[this.tabletAllOutstandingDoc.LinkStatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tAllOutstandingDocRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// Row and action captured when the table raises one of its typed events; both are
            /// fixed at construction and exposed read-only.
            /// </summary>
            private tAllOutstandingDocRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// The row is the typed row from the base event arguments, and the action is the
            /// DataRowAction the base reported, for example Add when AddtAllOutstandingDocRow adds
            /// a row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocRowChangeEvent(tAllOutstandingDocRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tAllOutstandingDocRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Tells handlers what happened to the row, such as Add, Change or Delete, as reported
            /// by the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Signature of the four typed row events; the sender is the tAllOutstandingDocDataTable
        /// that raises the event.
        /// </summary>
        public delegate void tAllOutstandingDocRowChangeEventHandler(object sender, tAllOutstandingDocRowChangeEvent e);
    }
}
#pragma warning restore 1591
