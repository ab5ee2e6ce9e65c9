/*
 * Holds the data for one document in memory: a DataSet with a single typed DocumentInfo table,
 * typed rows, and row-change events. GetDocInfo creates an empty set and passes it, with the
 * column mapping from GetMapping, to DAC.ExecSP for the DM_pGetDocument procedure. The set, the
 * table and every row share one rule: after any schema rebuild (construction, deserialization, XML
 * read, clone), InitVars must run so the cached table and column fields point at the live objects.
 * Typed accessors read through those cached fields, so an unbound field would make them fail.
 */
namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Collections;
    using System.ComponentModel;
    
    using VALNEVIK.KM.Lib.Core;
    using VALNEVIK.KM.Lib.Core.Data;
    using ML = VALNEVIK.KM.Lib.Core;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DocumentInfoTDSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DocumentInfoTDSet : DataSet {
        #region Constants
        /// <summary>
        /// Used as the typed table's name, as the key InitVars and the deserialization paths use to
        /// find the table, and as the mapping target in GetMapping, so renaming it changes all
        /// three at once.
        /// </summary>
        public const string INFO_TABLE_NAME = "DocumentInfo";

        /// <summary>
        /// Each COL_ value is both the DataColumn name created in the table's InitClass and the
        /// source column name in GetMapping, so the procedure's result columns must carry exactly
        /// these names to land in the right columns.
        /// </summary>
        public const string COL_Title = "Title";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        public const string COL_ContactId = "ContactId";
        public const string COL_ContactName = "ContactName";
        public const string COL_AssignmentId = "AssignmentId";
        public const string COL_DocumentTypeId = "DocumentTypeId";
        public const string COL_DocumentTypeName = "DocumentTypeName";
        public const string COL_IsArchived = "IsArchived";
        public const string COL_CurrentVersion = "CurrentVersion";
        public const string COL_FileNoteHeaderId = "FileNoteHeaderId";
        public const string COL_IsAttached = "IsAttached";
        public const string COL_IsTrashed = "IsTrashed";
        public const string COL_HaveCustomDocSecurity = "HaveCustomDocSecurity";
        public const string COL_IsSourceOutbound = "IsSourceOutbound";
        public const string COL_MaxVersion = "MaxVersion";
        public const string COL_ApprovalHeaderId = "ApprovalHeaderId";
        public const string COL_StandardId = "StandardId";
        #endregion
        
        /// <summary>
        /// Cached reference to the typed table; InitVars refreshes it from Tables by name, and the
        /// DocumentInfo property returns it as is, so it is null when no table of that name is
        /// present.
        /// </summary>
        private DocumentInfoDataTable tableDocumentInfo;
        
        /// <summary>
        /// Starts as IncludeSchema and is stored here rather than in the base class, which is why
        /// Clone copies it across by hand.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        #region Constructors
        /// <summary>
        /// Builds the default schema inside BeginInit/EndInit, then attaches SchemaChanged to the
        /// table and relation collections. The handler is attached after InitClass adds the table,
        /// and it only reacts to removals in any case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DocumentInfoTDSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. For binary data the base constructor has already rebuilt
        /// the tables, so only the table field is bound (InitVars(false)); the table's own
        /// deserialization constructor binds its columns. For XML data the stored schema string is
        /// read first and the data after it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DocumentInfoTDSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels as an XML string under the "XmlSchema" entry; both branches below
            // parse it before GetSerializationData loads any rows.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is first read into a plain DataSet. The DocumentInfo
            // table is then replaced by a typed copy so that rows created later are
            // DocumentInfoRow instances.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables[DocumentInfoTDSet.INFO_TABLE_NAME] != null)) {
                    // The DataTable-copying constructor carries over only table-level settings and
                    // creates no columns; the Merge call below adds the columns through
                    // MissingSchemaAction.Add.
                    base.Tables.Add(new DocumentInfoDataTable(ds.Tables[DocumentInfoTDSet.INFO_TABLE_NAME]));
                }
                // Dataset-level settings are copied from the parsed schema so that the typed set
                // ends up with the same name, namespace, locale and case rules as what was stored.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge must run after the typed table is added: the typed table then receives the
                // schema's columns instead of a second, untyped table being created. InitVars then
                // binds the column fields to those new columns.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without IncludeSchema the schema is read straight into this instance, and the
                // table and column fields are not rebound here.
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            // Loads the row data only after the schema is in place, then attaches the removal
            // handler last so the schema work above does not trigger it.
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Typed access to the single table; hidden from the property browser, and the designer
        /// serializes its contents rather than the reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DocumentInfoDataTable DocumentInfo {
            get {
                return this.tableDocumentInfo;
            }
        }
        
        /// <summary>
        /// Override backed by the private field so the mode survives Clone and is visible to
        /// designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Re-declared only to hide the collection from designer serialization; it returns the base
        /// collection unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: hidden from the designer, and it returns the base relation collection
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        #endregion
        
        /// <summary>
        /// Rebuilds the default schema (dataset settings plus an empty typed table) when the base
        /// DataSet asks a derived instance to initialise itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// The base Clone copies the schema into a new instance, but the copy's cached fields must
        /// be rebound with InitVars. The serialization mode is copied too, because the base class
        /// does not see the private field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            DocumentInfoTDSet cln = ((DocumentInfoTDSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer code serialization from writing out the table and
        /// relation collections; the typed schema is restored by InitClass instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads an XML document into this set. With IncludeSchema the set is cleared by Reset, the
        /// document is read into a plain DataSet, and then it is rebuilt through the same wrap,
        /// copy and merge steps as the deserialization constructor. Otherwise ReadXml fills this
        /// instance directly. Both branches end with InitVars so the cached fields match the new
        /// tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset must come first: the existing typed table would otherwise clash with the
                // one added from the parsed document.
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                // If the document has no DocumentInfo table, no typed table is added, and after
                // InitVars the DocumentInfo property returns null.
                if ((ds.Tables[DocumentInfoTDSet.INFO_TABLE_NAME] != null)) {
                    base.Tables.Add(new DocumentInfoDataTable(ds.Tables[DocumentInfoTDSet.INFO_TABLE_NAME]));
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

        /// <summary>
        /// Writes this set's schema into a memory stream and parses it back as an XmlSchema object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound after writing, or the reader would start at the end and
            // find no schema.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Convenience form that also rebinds the table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up the table by name; a table of that name that is not a DocumentInfoDataTable
        /// makes the cast throw InvalidCastException. When initTable is true and the table exists,
        /// its column fields are rebound as well; the binary deserialization path passes false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDocumentInfo = ((DocumentInfoDataTable)(base.Tables[DocumentInfoTDSet.INFO_TABLE_NAME]));
            if ((initTable == true)) {
                if ((this.tableDocumentInfo != null)) {
                    this.tableDocumentInfo.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Defines the default schema: dataset name, empty prefix, the XML namespace that the two
        /// schema methods read from a fresh instance, enforced constraints, and one new typed table
        /// added to Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DocumentInfoTDSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DocumentInfoTDSet.xsd";
            this.EnforceConstraints = true;
            // Goes through the property setter, so the private field holds IncludeSchema from the
            // start.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDocumentInfo = new DocumentInfoDataTable();
            base.Tables.Add(this.tableDocumentInfo);
        }
        
        /// <summary>
        /// Keeps the DocumentInfo property out of designer serialization, for the same reason as
        /// ShouldSerializeTables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDocumentInfo() {
            return false;
        }
        
        /// <summary>
        /// Only removals matter: after a table or relation is removed, InitVars re-reads the table
        /// field, which becomes null if DocumentInfo itself was removed. Additions are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in XmlSchemaProviderAttribute. It returns a complex type made of a
        /// single xs:any in the dataset namespace. It adds this set's full schema to xs only when
        /// xs does not already hold an identical schema for the same target namespace, so repeated
        /// calls do not register duplicates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            // A throwaway instance is built on each call just to obtain the namespace and the
            // serialized schema.
            DocumentInfoTDSet ds = new DocumentInfoTDSet();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // Duplicate check: this set's schema is written once to s1, and each schema already in
            // xs for that namespace is written to s2 and compared with it.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                try {
                    System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                        // s2 is emptied before every candidate, so bytes left over from a longer
                        // earlier schema cannot pad a shorter one.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Only schemas of equal length are compared byte by byte. The loop stops
                        // at the first differing byte; if it reaches the end of s1, the schemas
                        // match. For example, with two 500-byte schemas that differ at the 120th
                        // byte, Position stops at 120, not 500, and the next candidate is tried.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                // An identical schema is already registered, so the type is
                                // returned without adding anything; the finally block still closes
                                // both streams.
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
            // Reached when the namespace is absent or no candidate matched byte for byte, so the
            // schema is added to the set.
            xs.Add(dsSchema);
            return type;
        }
        #region New methods
        /// <summary>
		/// Return a <c>DocumentInfoTDSet</c> containing DataTable and schema of the DocumentInfo
		/// </summary>
		public static DocumentInfoTDSet GetDocInfo(BePrimaryKey documentId) {

			// The set is created before the call so that a procedure returning no rows still
			// yields an empty but fully typed DocumentInfo table.
			DocumentInfoTDSet tSet = new DocumentInfoTDSet();

            try
            {
                // Asks DAC for the parameter set of DM_pGetDocument on the DM connection; the code
                // relies on the document id being the first parameter in the returned array.
                SqlParameter[] oPrm = VALNEVIK.KM.Lib.Core.Data.DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocument");
                // The key is passed as its integer form through ToInt.
                oPrm[0].Value = documentId.ToInt();

                // The set and the mapping from GetMapping go to DAC.ExecSP together; the mapping
                // tells the fill which result columns go to which typed columns.
                VALNEVIK.KM.Lib.Core.Data.DAC.ExecSP(tSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocument", oPrm);
            }
            catch (DACException udtE)
            {
                // Only DACException is caught here: its message is logged at debug level and the
                // exception is thrown on to the caller, while other exception types pass through
                // without logging.
                ValnevikLog.Debug("SqlException DocumentInfoTDSet.GetDocInfo: " + udtE.Message);
                throw udtE;
            }

			return tSet;
		}

		#region Private methods

		/// <summary>
		/// Builds a new mapping array on every call. The single entry maps the source table name
		/// "Table", which ADO.NET gives by default to the first result set, onto INFO_TABLE_NAME.
		/// It holds one column mapping per COL_ constant, each pairing a name with itself, so entry
		/// order does not matter.
		/// </summary>
		private static DataTableMapping[] GetMapping() {
			DataTableMapping[] oMaps = new DataTableMapping[]{
				new DataTableMapping("Table", DocumentInfoTDSet.INFO_TABLE_NAME, 
					new DataColumnMapping[]{
						new DataColumnMapping(COL_Title, COL_Title),
						new DataColumnMapping(COL_FilingCabinetId, COL_FilingCabinetId),
						new DataColumnMapping(COL_ContactId, COL_ContactId),
						new DataColumnMapping(COL_ContactName, COL_ContactName),
						new DataColumnMapping(COL_AssignmentId, COL_AssignmentId),
						new DataColumnMapping(COL_DocumentTypeName, COL_DocumentTypeName),
						new DataColumnMapping(COL_DocumentTypeId, COL_DocumentTypeId),
						new DataColumnMapping(COL_IsArchived, COL_IsArchived),
						new DataColumnMapping(COL_FileNoteHeaderId, COL_FileNoteHeaderId),
                        new DataColumnMapping(COL_IsAttached, COL_IsAttached),
                        new DataColumnMapping(COL_HaveCustomDocSecurity, COL_HaveCustomDocSecurity),
						new DataColumnMapping(COL_IsTrashed, COL_IsTrashed),
						new DataColumnMapping(COL_IsSourceOutbound, COL_IsSourceOutbound),
						new DataColumnMapping(COL_CurrentVersion, COL_CurrentVersion),
						new DataColumnMapping(COL_ApprovalHeaderId, COL_ApprovalHeaderId),
						new DataColumnMapping(COL_StandardId, COL_StandardId),
                        new DataColumnMapping(COL_MaxVersion, COL_MaxVersion)
					})
			};
			return oMaps;
		}
		#endregion
		#endregion

		#region Nested Class
		/// <summary>
		/// Typed table with 18 columns. Its constructors, InitClass and InitVars keep the private
		/// column fields pointing at the live DataColumn objects; the row accessors and the typed
		/// AddDocumentInfoRow rely on them. Row-change notifications are re-raised as typed events.
		/// </summary>
		[global::System.Serializable()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
		public class DocumentInfoDataTable : TypedTableBase<DocumentInfoRow> {
            /// <summary>
            /// One cached DataColumn per table column; InitClass creates them and InitVars rebinds
            /// them by name, so after a rebind a field is null if its column is missing.
            /// </summary>
            private DataColumn columnTitle;

            private DataColumn columnFilingCabinetId;
            
            private DataColumn columnContactId;

            private DataColumn columnContactName;

            private DataColumn columnAssignmentId;

            private DataColumn columnDocumentTypeId;

            private DataColumn columnDocumentTypeName;

            private DataColumn columnCurrentVersion;

            private DataColumn columnIsArchived;

            private DataColumn columnFileNoteHeaderId;

            private DataColumn columnIsTrashed;

            private DataColumn columnIsAttached;

            private DataColumn columnHaveCustomDocSecurity;

            private DataColumn columnIsSourceOutbound;

            private DataColumn columnMaxVersion;

            private DataColumn columnApprovalHeaderId;

            private DataColumn columnStandardId;

            /// <summary>
            /// The only column whose name is written as a literal in InitClass and InitVars instead
            /// of through a COL_ constant; both literals must stay in step.
            /// </summary>
            private DataColumn columnAnyVersionPublishedOnline;
            #region Events
            
			/// <summary>
			/// Typed counterparts of the base row events; each one is raised after the matching
			/// base handler and only when it has subscribers.
			/// </summary>
			public event DocumentInfoRowChangeEventHandler DocumentInfoRowChanging;
            
			public event DocumentInfoRowChangeEventHandler DocumentInfoRowChanged;
            
			public event DocumentInfoRowChangeEventHandler DocumentInfoRowDeleting;
            
			public event DocumentInfoRowChangeEventHandler DocumentInfoRowDeleted;
            #endregion
            #region Constructor
            /// <summary>
            /// Default constructor: sets the table name and creates all columns inside
            /// BeginInit/EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoDataTable() {
				this.TableName = INFO_TABLE_NAME;
				this.BeginInit();
				this.InitClass();
				this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor used by the dataset's XML paths. It copies only table-level
            /// settings and creates no columns, which arrive later through Merge. CaseSensitive,
            /// Locale and Namespace are copied only when they differ from the source table's
            /// dataset, so matching values are still taken from whichever set the table joins. The
            /// source table must belong to a DataSet, because table.DataSet is read without a
            /// check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DocumentInfoDataTable(DataTable table) {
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
            
            /// <summary>
            /// Binary deserialization: the base constructor restores the columns, and InitVars then
            /// binds the fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected DocumentInfoDataTable(SerializationInfo info, StreamingContext context) : 
					base(info, context) {
				this.InitVars();
            }
         #endregion
          #region Properties
            /// <summary>
            /// Column accessors return the cached fields as they are; they are only valid after
            /// InitClass or InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn TitleColumn {
				get {
					return this.columnTitle;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn FilingCabinetIdColumn {
				get {
					return this.columnFilingCabinetId;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn ContactIdColumn {
				get {
					return this.columnContactId;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn ContactNameColumn {
				get {
					return this.columnContactName;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn AssignmentIdColumn {
				get {
					return this.columnAssignmentId;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn DocumentTypeIdColumn {
				get {
					return this.columnDocumentTypeId;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn DocumentTypeNameColumn {
				get {
					return this.columnDocumentTypeName;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn CurrentVersionColumn {
				get {
					return this.columnCurrentVersion;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn IsArchivedColumn {
				get {
					return this.columnIsArchived;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn FileNoteHeaderIdColumn {
				get {
					return this.columnFileNoteHeaderId;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn IsTrashedColumn {
				get {
					return this.columnIsTrashed;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn IsAttachedColumn {
				get {
					return this.columnIsAttached;
				}
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn HaveCustomDocSecurityColumn {
				get {
					return this.columnHaveCustomDocSecurity;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn IsSourceOutboundColumn {
				get {
					return this.columnIsSourceOutbound;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn MaxVersionColumn {
				get {
					return this.columnMaxVersion;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn ApprovalHeaderIdColumn {
				get {
					return this.columnApprovalHeaderId;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn StandardIdColumn {
				get {
					return this.columnStandardId;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataColumn AnyVersionPublishedOnlineColumn {
				get {
					return this.columnAnyVersionPublishedOnline;
				}
            }

            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted that have not yet been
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
            /// Casts the row at the position; an index outside 0..Count-1 makes Rows throw before
            /// the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoRow this[int index] {
				get {
					return ((DocumentInfoRow)(this.Rows[index]));
				}
            }
            #endregion
            #region Methods
			/// <summary>
			/// The row must come from this table's NewDocumentInfoRow; a row that already belongs
			/// to another table is rejected by Rows.Add.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void AddDocumentInfoRow(DocumentInfoRow row) {
				this.Rows.Add(row);
			}
			
			/// <summary>
			/// Creates a row, fills every column through ItemArray, and adds it in one step. The
			/// array order must match the column order in InitClass exactly, because ItemArray
			/// assigns values by position; swapping two arguments of the same type would silently
			/// put values in the wrong columns. All 18 values are required, so columns that allow
			/// DBNull cannot be left null through this overload.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoRow AddDocumentInfoRow(string Title, int FilingCabinetId, int ContactId, string ContactName, int AssignmentId, int DocumentTypeId, string DocumentTypeName, int CurrentVersion, bool IsArchived, int FileNoteHeaderId, bool IsTrashed, bool IsAttached, bool HaveCustomDocSecurity, bool IsSourceOutbound, int MaxVersion, int ApprovalHeaderId, int StandardId, bool AnyVersionPublishedOnline) {
				DocumentInfoRow rowDocumentInfoRow = ((DocumentInfoRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Title,
						FilingCabinetId,
						ContactId,
						ContactName,
						AssignmentId,
						DocumentTypeId,
						DocumentTypeName,
						CurrentVersion,
						IsArchived,
						FileNoteHeaderId,
						IsTrashed,
						IsAttached,
						HaveCustomDocSecurity,
						IsSourceOutbound,
						MaxVersion,
						ApprovalHeaderId,
						StandardId,
						AnyVersionPublishedOnline};
				rowDocumentInfoRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDocumentInfoRow);
				return rowDocumentInfoRow;
			}
            
            /// <summary>
            /// The base Clone builds the copy through CreateInstance, which is why the cast to the
            /// typed class holds; InitVars then binds the copy's fields to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public override DataTable Clone() {
				DocumentInfoDataTable cln = ((DocumentInfoDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
            }
            
            /// <summary>
            /// Ensures that base operations such as Clone and Copy create a DocumentInfoDataTable
            /// and not a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override DataTable CreateInstance() {
				return new DocumentInfoDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name after the columns were created elsewhere
            /// (deserialization, Merge, Clone). The names must equal those used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal void InitVars() {
				this.columnTitle = base.Columns[COL_Title];
				this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
				this.columnContactId = base.Columns[COL_ContactId];
				this.columnContactName = base.Columns[COL_ContactName];
				this.columnAssignmentId = base.Columns[COL_AssignmentId];
				this.columnDocumentTypeId = base.Columns[COL_DocumentTypeId];
				this.columnDocumentTypeName = base.Columns[COL_DocumentTypeName];
				this.columnCurrentVersion = base.Columns[COL_CurrentVersion];
				this.columnIsArchived = base.Columns[COL_IsArchived];
				this.columnFileNoteHeaderId = base.Columns[COL_FileNoteHeaderId];
				this.columnIsTrashed = base.Columns[COL_IsTrashed];
				this.columnIsAttached = base.Columns[COL_IsAttached];
				this.columnHaveCustomDocSecurity = base.Columns[COL_HaveCustomDocSecurity];
				this.columnIsSourceOutbound = base.Columns[COL_IsSourceOutbound];
				this.columnMaxVersion = base.Columns[COL_MaxVersion];
				this.columnApprovalHeaderId = base.Columns[COL_ApprovalHeaderId];
				this.columnStandardId = base.Columns[COL_StandardId];
				this.columnAnyVersionPublishedOnline = base.Columns["AnyVersionPublishedOnline"];
            }
            
            /// <summary>
            /// Creates the 18 columns in a fixed order, all mapped as XML elements, then marks 11
            /// of them as not allowing DBNull. The 7 that allow DBNull (ContactName, AssignmentId,
            /// FileNoteHeaderId, MaxVersion, ApprovalHeaderId, StandardId,
            /// AnyVersionPublishedOnline) are the ones with Is...Null and Set...Null helpers on the
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			private void InitClass() {
				this.columnTitle = new DataColumn(COL_Title, typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnTitle);
				this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnFilingCabinetId);
				this.columnContactId = new DataColumn(COL_ContactId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnContactId);
				this.columnContactName = new DataColumn(COL_ContactName, typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnContactName);
				this.columnAssignmentId = new DataColumn(COL_AssignmentId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnAssignmentId);
				this.columnDocumentTypeId = new DataColumn(COL_DocumentTypeId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnDocumentTypeId);
				this.columnDocumentTypeName = new DataColumn(COL_DocumentTypeName, typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnDocumentTypeName);
				this.columnCurrentVersion = new DataColumn(COL_CurrentVersion, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnCurrentVersion);
				this.columnIsArchived = new DataColumn(COL_IsArchived, typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsArchived);
				this.columnFileNoteHeaderId = new DataColumn(COL_FileNoteHeaderId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnFileNoteHeaderId);
				this.columnIsTrashed = new DataColumn(COL_IsTrashed, typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsTrashed);
				this.columnIsAttached = new DataColumn(COL_IsAttached, typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsAttached);
				this.columnHaveCustomDocSecurity = new DataColumn(COL_HaveCustomDocSecurity, typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnHaveCustomDocSecurity);
				this.columnIsSourceOutbound = new DataColumn(COL_IsSourceOutbound, typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsSourceOutbound);
				this.columnMaxVersion = new DataColumn(COL_MaxVersion, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnMaxVersion);
				this.columnApprovalHeaderId = new DataColumn(COL_ApprovalHeaderId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnApprovalHeaderId);
				this.columnStandardId = new DataColumn(COL_StandardId, typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnStandardId);
				this.columnAnyVersionPublishedOnline = new DataColumn("AnyVersionPublishedOnline", typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnAnyVersionPublishedOnline);
				// With constraints enforced, adding or ending the edit of a row that leaves any of
				// these columns as DBNull fails.
				this.columnTitle.AllowDBNull = false;
				this.columnFilingCabinetId.AllowDBNull = false;
				this.columnContactId.AllowDBNull = false;
				this.columnDocumentTypeId.AllowDBNull = false;
				this.columnDocumentTypeName.AllowDBNull = false;
				this.columnCurrentVersion.AllowDBNull = false;
				this.columnIsArchived.AllowDBNull = false;
				this.columnIsTrashed.AllowDBNull = false;
				this.columnIsAttached.AllowDBNull = false;
				this.columnHaveCustomDocSecurity.AllowDBNull = false;
				this.columnIsSourceOutbound.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached typed row; it is not part of the table until AddDocumentInfoRow
            /// is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoRow NewDocumentInfoRow() {
				return ((DocumentInfoRow)(this.NewRow()));
            }

            /// <summary>
            /// The base class calls this for every new row, so every row in the table is a
            /// DocumentInfoRow, and the event overrides rely on that in their casts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DocumentInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override System.Type GetRowType() {
				return typeof(DocumentInfoRow);
            }

            /// <summary>
            /// The four overrides below follow one pattern: the base class raises its own events
            /// first, then the typed event is raised with the row cast to DocumentInfoRow and the
            /// same DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanged(DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.DocumentInfoRowChanged != null)) {
					this.DocumentInfoRowChanged(this, new DocumentInfoRowChangeEvent(((DocumentInfoRow)(e.Row)), e.Action));
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanging(DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.DocumentInfoRowChanging != null)) {
					this.DocumentInfoRowChanging(this, new DocumentInfoRowChangeEvent(((DocumentInfoRow)(e.Row)), e.Action));
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleted(DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.DocumentInfoRowDeleted != null)) {
					this.DocumentInfoRowDeleted(this, new DocumentInfoRowChangeEvent(((DocumentInfoRow)(e.Row)), e.Action));
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleting(DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.DocumentInfoRowDeleting != null)) {
					this.DocumentInfoRowDeleting(this, new DocumentInfoRowChangeEvent(((DocumentInfoRow)(e.Row)), e.Action));
				}
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of only marking it
            /// Deleted, so the removal leaves no Deleted row behind for a later update to act on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void RemoveDocumentInfoRow(DocumentInfoRow row) {
				this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table on its own. The type is a sequence of an optional,
            /// repeatable lax xs:any from the XML Schema namespace (an inline schema) and one
            /// required lax xs:any from the diffgram namespace (the data). Two fixed attributes
            /// name the dataset namespace and the table type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				XmlSchemaSequence sequence = new XmlSchemaSequence();
				DocumentInfoTDSet ds = new DocumentInfoTDSet();
				XmlSchemaAny any1 = new XmlSchemaAny();
				any1.Namespace = "http://www.w3.org/2001/XMLSchema";
				any1.MinOccurs = new decimal(0);
				any1.MaxOccurs = decimal.MaxValue;
				any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any1);
				XmlSchemaAny any2 = new XmlSchemaAny();
				any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				any2.MinOccurs = new decimal(1);
				any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any2);
				XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
				attribute1.Name = "namespace";
				attribute1.FixedValue = ds.Namespace;
				type.Attributes.Add(attribute1);
				XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
				attribute2.Name = "tableTypeName";
				attribute2.FixedValue = "DocumentInfoDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				// The schema comes from a fresh DocumentInfoTDSet, so the registered schema
				// describes the whole dataset and not just this table.
				XmlSchema dsSchema = ds.GetSchemaSerializable();
				// Same duplicate check as in GetTypedDataSetSchema: the schema is added to xs only
				// if no byte-identical schema for the target namespace is already there.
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
            #endregion
        }
		
		/// <summary>
		/// Typed row: each property reads or writes one column through the table's cached column
		/// fields, casting to the column's CLR type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DocumentInfoRow : DataRow {
			
			/// <summary>
			/// The owning table is captured once, when the row is built, and all accessors go
			/// through it, so the table's InitVars must have run before any accessor is used.
			/// </summary>
			private DocumentInfoDataTable tableDocumentInfo;
			
			/// <summary>
			/// Only the table creates rows, through NewRowFromBuilder; the constructor is internal.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DocumentInfoRow(DataRowBuilder rb) : 
					base(rb) {
				this.tableDocumentInfo = ((DocumentInfoDataTable)(this.Table));
			}
			
			/// <summary>
			/// Properties for columns that disallow DBNull have no try/catch: if such a column
			/// still holds DBNull, for example on a new row before it has been assigned, the cast
			/// throws a plain InvalidCastException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Title {
				get {
					return ((string)(this[this.tableDocumentInfo.TitleColumn]));
				}
				set {
					this[this.tableDocumentInfo.TitleColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int FilingCabinetId {
				get {
					return ((int)(this[this.tableDocumentInfo.FilingCabinetIdColumn]));
				}
				set {
					this[this.tableDocumentInfo.FilingCabinetIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ContactId {
				get {
					return ((int)(this[this.tableDocumentInfo.ContactIdColumn]));
				}
				set {
					this[this.tableDocumentInfo.ContactIdColumn] = value;
				}
			}
			
			/// <summary>
			/// For columns that allow DBNull, the cast failure is wrapped in StrongTypingException.
			/// Callers should check IsContactNameNull first and not rely on the exception.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string ContactName {
				get {
					try {
						return ((string)(this[this.tableDocumentInfo.ContactNameColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'ContactName\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.ContactNameColumn] = value;
				}
			}
			
			/// <summary>
			/// A DBNull here cannot be returned as int, so the getter throws StrongTypingException;
			/// IsAssignmentIdNull tells the caller when that will happen.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int AssignmentId {
				get {
					try {
						return ((int)(this[this.tableDocumentInfo.AssignmentIdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'AssignmentId\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.AssignmentIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int DocumentTypeId {
				get {
					return ((int)(this[this.tableDocumentInfo.DocumentTypeIdColumn]));
				}
				set {
					this[this.tableDocumentInfo.DocumentTypeIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DocumentTypeName {
				get {
					return ((string)(this[this.tableDocumentInfo.DocumentTypeNameColumn]));
				}
				set {
					this[this.tableDocumentInfo.DocumentTypeNameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CurrentVersion {
				get {
					return ((int)(this[this.tableDocumentInfo.CurrentVersionColumn]));
				}
				set {
					this[this.tableDocumentInfo.CurrentVersionColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsArchived {
				get {
					return ((bool)(this[this.tableDocumentInfo.IsArchivedColumn]));
				}
				set {
					this[this.tableDocumentInfo.IsArchivedColumn] = value;
				}
			}
			
			/// <summary>
			/// Same nullable pattern: check IsFileNoteHeaderIdNull before reading, or handle
			/// StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int FileNoteHeaderId {
				get {
					try {
						return ((int)(this[this.tableDocumentInfo.FileNoteHeaderIdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'FileNoteHeaderId\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.FileNoteHeaderIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTrashed {
				get {
					return ((bool)(this[this.tableDocumentInfo.IsTrashedColumn]));
				}
				set {
					this[this.tableDocumentInfo.IsTrashedColumn] = value;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAttached {
				get {
					return ((bool)(this[this.tableDocumentInfo.IsAttachedColumn]));
				}
				set {
					this[this.tableDocumentInfo.IsAttachedColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool HaveCustomDocSecurity {
				get {
					return ((bool)(this[this.tableDocumentInfo.HaveCustomDocSecurityColumn]));
				}
				set {
					this[this.tableDocumentInfo.HaveCustomDocSecurityColumn] = value;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSourceOutbound {
				get {
					return ((bool)(this[this.tableDocumentInfo.IsSourceOutboundColumn]));
				}
				set {
					this[this.tableDocumentInfo.IsSourceOutboundColumn] = value;
				}
			}

			/// <summary>
			/// Nullable int column; IsMaxVersionNull guards the read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int MaxVersion {
				get {
					try {
						return ((int)(this[this.tableDocumentInfo.MaxVersionColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'MaxVersion\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.MaxVersionColumn] = value;
				}
			}
			
			/// <summary>
			/// Nullable int column; IsApprovalHeaderIdNull guards the read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ApprovalHeaderId {
				get {
					try {
						return ((int)(this[this.tableDocumentInfo.ApprovalHeaderIdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'ApprovalHeaderId\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.ApprovalHeaderIdColumn] = value;
				}
			}
			
			/// <summary>
			/// Nullable int column; IsStandardIdNull guards the read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int StandardId {
				get {
					try {
						return ((int)(this[this.tableDocumentInfo.StandardIdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'StandardId\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.StandardIdColumn] = value;
				}
			}

            /// <summary>
            /// Nullable bool column; a DBNull value throws StrongTypingException, not false, so
            /// IsAnyVersionPublishedOnlineNull has to be checked first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool AnyVersionPublishedOnline {
				get {
					try {
						return ((bool)(this[this.tableDocumentInfo.AnyVersionPublishedOnlineColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'AnyVersionPublishedOnline\' in table \'DocumentInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDocumentInfo.AnyVersionPublishedOnlineColumn] = value;
				}
			}

			/// <summary>
			/// The seven Is...Null and Set...Null pairs below cover exactly the columns that allow
			/// DBNull. The Set...Null methods store Convert.DBNull, which goes through the normal
			/// column setter and so raises the change events.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsContactNameNull() {
				return this.IsNull(this.tableDocumentInfo.ContactNameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetContactNameNull() {
				this[this.tableDocumentInfo.ContactNameColumn] = System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAssignmentIdNull() {
				return this.IsNull(this.tableDocumentInfo.AssignmentIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAssignmentIdNull() {
				this[this.tableDocumentInfo.AssignmentIdColumn] = System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFileNoteHeaderIdNull() {
				return this.IsNull(this.tableDocumentInfo.FileNoteHeaderIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetFileNoteHeaderIdNull() {
				this[this.tableDocumentInfo.FileNoteHeaderIdColumn] = System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMaxVersionNull() {
				return this.IsNull(this.tableDocumentInfo.MaxVersionColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMaxVersionNull() {
				this[this.tableDocumentInfo.MaxVersionColumn] = System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsApprovalHeaderIdNull() {
				return this.IsNull(this.tableDocumentInfo.ApprovalHeaderIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetApprovalHeaderIdNull() {
				this[this.tableDocumentInfo.ApprovalHeaderIdColumn] = System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsStandardIdNull() {
				return this.IsNull(this.tableDocumentInfo.StandardIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetStandardIdNull() {
				this[this.tableDocumentInfo.StandardIdColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAnyVersionPublishedOnlineNull() {
				return this.IsNull(this.tableDocumentInfo.AnyVersionPublishedOnlineColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAnyVersionPublishedOnlineNull() {
				this[this.tableDocumentInfo.AnyVersionPublishedOnlineColumn] = System.Convert.DBNull;
			}
		}
		
		/// <summary>
		/// Carries the typed row and the DataRowAction from the table's change overrides to
		/// subscribers of the four typed events.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DocumentInfoRowChangeEvent : EventArgs {
			
			private DocumentInfoRow eventRow;
			
			private DataRowAction eventAction;
			
			/// <summary>
			/// The row and action are stored once and only exposed read-only.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoRowChangeEvent(DocumentInfoRow row, DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DocumentInfoRow Row {
				get {
					return this.eventRow;
				}
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}

		/// <summary>
		/// Signature for the four DocumentInfoRow events; sender is the DocumentInfoDataTable that
		/// raised it.
		/// </summary>
		public delegate void DocumentInfoRowChangeEventHandler(object sender, DocumentInfoRowChangeEvent e);
		#endregion
	}
}
#pragma warning restore 1591
