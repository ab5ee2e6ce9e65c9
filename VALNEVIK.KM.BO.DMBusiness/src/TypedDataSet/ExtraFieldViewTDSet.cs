using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [SerializableAttribute()]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("ExtraFieldViewTDSet")]
    [ToolboxItem(true)]
    [DesignerCategoryAttribute("code")]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [HelpKeywordAttribute("vs.data.DataSet")]
    public class ExtraFieldViewTDSet : DataSet
    {
        public enum AddExtraFieldResult
        {
            Added,
            Not_Added_Max_Limit_Reached,
            AlreadyInView,
            Fail_Unknown_Error
        }

        public delegate void ExtraFieldNameRowChangeEventHandler(object sender, ExtraFieldNameRowChangeEvent e);

        public delegate void ExtraFieldViewRowChangeEventHandler(object sender, ExtraFieldViewRowChangeEvent e);

        public const string EXTRA_FIELD_COL_NAME_PREFIX = "ExtraFieldId_";
        public const int MAX_NUM_EXTRA_FIELD = 30;

        public const string ExtraFieldView_TABLE_NAME = "ExtraFieldView";
        public const string ExtraFieldName_TABLE_NAME = "ExtraFieldName";

        public const string COL_ExtraFieldViewId = "ExtraFieldViewId";
        public const string COL_EmployeeId = "EmployeeId";
        public const string COL_ViewName = "ViewName";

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

        public const string COL_FieldName = "FieldName";
        public const string COL_ExtraFieldId = "ExtraFieldId";
		
        private ExtraFieldViewDataTable tableExtraFieldView;
        private ExtraFieldNameDataTable tableExtraFieldName;

        private SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [DebuggerNonUserCode()]
        public ExtraFieldViewTDSet() {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        protected ExtraFieldViewTDSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables[ExtraFieldView_TABLE_NAME] != null)) {
                    base.Tables.Add(new ExtraFieldViewDataTable(ds.Tables[ExtraFieldView_TABLE_NAME]));
                }
                if ((ds.Tables[ExtraFieldName_TABLE_NAME] != null)) {
                    base.Tables.Add(new ExtraFieldNameDataTable(ds.Tables[ExtraFieldName_TABLE_NAME]));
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
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        ///Gets the strongly typed ExtraFieldViewTDSet::ExtraFieldView Row collection.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public ExtraFieldViewDataTable ExtraFieldView {
            get {
                return this.tableExtraFieldView;
            }
        }
        
        /// <summary>
        ///Gets the strongly typed ExtraFieldViewTDSet::ExtraFieldName Row collection.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public ExtraFieldNameDataTable ExtraFieldName {
            get {
                return this.tableExtraFieldName;
            }
        }
        
        /// <summary>
        ///Gets or sets a value indicating the serialization mode for the ExtraFieldViewTDSet.DataSet.
        ///</summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DebuggerNonUserCode()]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DebuggerNonUserCode()]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DebuggerNonUserCode()]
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
            ExtraFieldViewTDSet cln = ((ExtraFieldViewTDSet)(base.Clone()));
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
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables[ExtraFieldView_TABLE_NAME] != null)) {
                    base.Tables.Add(new ExtraFieldViewDataTable(ds.Tables[ExtraFieldView_TABLE_NAME]));
                }
                if ((ds.Tables[ExtraFieldName_TABLE_NAME] != null)) {
                    base.Tables.Add(new ExtraFieldNameDataTable(ds.Tables[ExtraFieldName_TABLE_NAME]));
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
            MemoryStream stream = new MemoryStream();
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
            this.tableExtraFieldView = ((ExtraFieldViewDataTable)(base.Tables[ExtraFieldView_TABLE_NAME]));
            if ((initTable == true)) {
                if ((this.tableExtraFieldView != null)) {
                    this.tableExtraFieldView.InitVars();
                }
            }
            this.tableExtraFieldName = ((ExtraFieldNameDataTable)(base.Tables[ExtraFieldName_TABLE_NAME]));
            if ((initTable == true)) {
                if ((this.tableExtraFieldName != null)) {
                    this.tableExtraFieldName.InitVars();
                }
            }
        }
        
        [DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "ExtraFieldViewTDSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ExtraFieldViewTDSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableExtraFieldView = new ExtraFieldViewDataTable();
            base.Tables.Add(this.tableExtraFieldView);
            this.tableExtraFieldName = new ExtraFieldNameDataTable();
            base.Tables.Add(this.tableExtraFieldName);
        }
        
        [DebuggerNonUserCode()]
        private bool ShouldSerializeExtraFieldView() {
            return false;
        }
        
        [DebuggerNonUserCode()]
        private bool ShouldSerializeExtraFieldName() {
            return false;
        }
        
        [DebuggerNonUserCode()]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            ExtraFieldViewTDSet ds = new ExtraFieldViewTDSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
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
        /// Represents strongly named DataRow class. 
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldViewRow : DataRow {
            
            private ExtraFieldViewDataTable tableExtraFieldView;
            
            [DebuggerNonUserCode()]
            internal ExtraFieldViewRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableExtraFieldView = ((ExtraFieldViewDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldViewId {
                get {
                    return ((int)(this[this.tableExtraFieldView.ExtraFieldViewIdColumn]));
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldViewIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_1 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_1\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_1Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_2 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_2\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_2Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_3 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_3Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_3\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_3Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_4 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_4Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_4\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_4Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_5 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_5Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_5\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_5Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_6 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_6Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_6\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_6Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_7 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_7Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_7\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_7Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_8 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_8Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_8\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_8Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_9 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_9Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_9\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_9Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_10 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_10Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_10\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_10Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_11 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_11Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_11\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_11Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_12 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_12Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_12\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_12Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_13 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_13Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_13\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_13Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_14 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_14Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_14\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_14Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_15 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_15Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_15\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_15Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId_16 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_16Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_16\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_16Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_17 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_17Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_17\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_17Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_18 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_18Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_18\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_18Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_19 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_19Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_19\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_19Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_20 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_20Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_20\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_20Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_21 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_21Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_21\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_21Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_22 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_22Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_22\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_22Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_23 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_23Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_23\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_23Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_24 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_24Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_24\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_24Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_25 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_25Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_25\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_25Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_26 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_26Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_26\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_26Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_27 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_27Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_27\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_27Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_28 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_28Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_28\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_28Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_29 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_29Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_29\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_29Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int ExtraFieldId_30 {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.ExtraFieldId_30Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ExtraFieldId_30\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.ExtraFieldId_30Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int EmployeeId {
                get {
                    try {
                        return ((int)(this[this.tableExtraFieldView.EmployeeIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'EmployeeId\' in table \'ExtraFieldView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraFieldView.EmployeeIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ViewName {
                get {
                    return ((string)(this[this.tableExtraFieldView.ViewNameColumn]));
                }
                set {
                    this[this.tableExtraFieldView.ViewNameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_1Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_1Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_1Null() {
                this[this.tableExtraFieldView.ExtraFieldId_1Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_2Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_2Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_2Null() {
                this[this.tableExtraFieldView.ExtraFieldId_2Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_3Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_3Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_3Null() {
                this[this.tableExtraFieldView.ExtraFieldId_3Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_4Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_4Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_4Null() {
                this[this.tableExtraFieldView.ExtraFieldId_4Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_5Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_5Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_5Null() {
                this[this.tableExtraFieldView.ExtraFieldId_5Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_6Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_6Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_6Null() {
                this[this.tableExtraFieldView.ExtraFieldId_6Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_7Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_7Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_7Null() {
                this[this.tableExtraFieldView.ExtraFieldId_7Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_8Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_8Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetExtraFieldId_8Null() {
                this[this.tableExtraFieldView.ExtraFieldId_8Column] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_9Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_9Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_9Null() {
                this[this.tableExtraFieldView.ExtraFieldId_9Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_10Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_10Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_10Null() {
                this[this.tableExtraFieldView.ExtraFieldId_10Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_11Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_11Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_11Null() {
                this[this.tableExtraFieldView.ExtraFieldId_11Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_12Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_12Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_12Null() {
                this[this.tableExtraFieldView.ExtraFieldId_12Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_13Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_13Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_13Null() {
                this[this.tableExtraFieldView.ExtraFieldId_13Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_14Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_14Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_14Null() {
                this[this.tableExtraFieldView.ExtraFieldId_14Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_15Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_15Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_15Null() {
                this[this.tableExtraFieldView.ExtraFieldId_15Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_16Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_16Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_16Null() {
                this[this.tableExtraFieldView.ExtraFieldId_16Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_17Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_17Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_17Null() {
                this[this.tableExtraFieldView.ExtraFieldId_17Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_18Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_18Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_18Null() {
                this[this.tableExtraFieldView.ExtraFieldId_18Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_19Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_19Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_19Null() {
                this[this.tableExtraFieldView.ExtraFieldId_19Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_20Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_20Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_20Null() {
                this[this.tableExtraFieldView.ExtraFieldId_20Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_21Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_21Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_21Null() {
                this[this.tableExtraFieldView.ExtraFieldId_21Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_22Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_22Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_22Null() {
                this[this.tableExtraFieldView.ExtraFieldId_22Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_23Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_23Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_23Null() {
                this[this.tableExtraFieldView.ExtraFieldId_23Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_24Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_24Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_24Null() {
                this[this.tableExtraFieldView.ExtraFieldId_24Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_25Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_25Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_25Null() {
                this[this.tableExtraFieldView.ExtraFieldId_25Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_26Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_26Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_26Null() {
                this[this.tableExtraFieldView.ExtraFieldId_26Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_27Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_27Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_27Null() {
                this[this.tableExtraFieldView.ExtraFieldId_27Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_28Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_28Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_28Null() {
                this[this.tableExtraFieldView.ExtraFieldId_28Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_29Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_29Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_29Null() {
                this[this.tableExtraFieldView.ExtraFieldId_29Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsExtraFieldId_30Null() {
                return this.IsNull(this.tableExtraFieldView.ExtraFieldId_30Column);
            }

            [DebuggerNonUserCode()]
            public void SetExtraFieldId_30Null() {
                this[this.tableExtraFieldView.ExtraFieldId_30Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsEmployeeIdNull() {
                return this.IsNull(this.tableExtraFieldView.EmployeeIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmployeeIdNull() {
                this[this.tableExtraFieldView.EmployeeIdColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class. 
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldNameRow : DataRow {
            
            private ExtraFieldNameDataTable tableExtraFieldName;
            
            [DebuggerNonUserCode()]
            internal ExtraFieldNameRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableExtraFieldName = ((ExtraFieldNameDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public int ExtraFieldId {
                get {
                    return ((int)(this[this.tableExtraFieldName.ExtraFieldIdColumn]));
                }
                set {
                    this[this.tableExtraFieldName.ExtraFieldIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string FieldName {
                get {
                    return ((string)(this[this.tableExtraFieldName.FieldNameColumn]));
                }
                set {
                    this[this.tableExtraFieldName.FieldNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [SerializableAttribute()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldNameDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnExtraFieldId;
            
            private DataColumn columnFieldName;
            
            [DebuggerNonUserCode()]
            public ExtraFieldNameDataTable() {
                this.TableName = ExtraFieldName_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal ExtraFieldNameDataTable(DataTable table) {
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
            protected ExtraFieldNameDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldIdColumn {
                get {
                    return this.columnExtraFieldId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FieldNameColumn {
                get {
                    return this.columnFieldName;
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
            public ExtraFieldNameRow this[int index] {
                get {
                    return ((ExtraFieldNameRow)(this.Rows[index]));
                }
            }
            
            public event ExtraFieldNameRowChangeEventHandler ExtraFieldNameRowChanging;
            
            public event ExtraFieldNameRowChangeEventHandler ExtraFieldNameRowChanged;
            
            public event ExtraFieldNameRowChangeEventHandler ExtraFieldNameRowDeleting;
            
            public event ExtraFieldNameRowChangeEventHandler ExtraFieldNameRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddExtraFieldNameRow(ExtraFieldNameRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldNameRow AddExtraFieldNameRow(int ExtraFieldId, string FieldName) {
                ExtraFieldNameRow rowExtraFieldNameRow = ((ExtraFieldNameRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ExtraFieldId,
                        FieldName};
                rowExtraFieldNameRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowExtraFieldNameRow);
                return rowExtraFieldNameRow;
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                ExtraFieldNameDataTable cln = ((ExtraFieldNameDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new ExtraFieldNameDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnExtraFieldId = base.Columns[COL_ExtraFieldId];
                this.columnFieldName = base.Columns[COL_FieldName];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnExtraFieldId = new DataColumn(COL_ExtraFieldId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldName);
                this.columnExtraFieldId.AllowDBNull = false;
                this.columnFieldName.AllowDBNull = false;
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldNameRow NewExtraFieldNameRow() {
                return ((ExtraFieldNameRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ExtraFieldNameRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(ExtraFieldNameRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ExtraFieldNameRowChanged != null)) {
                    this.ExtraFieldNameRowChanged(this, new ExtraFieldNameRowChangeEvent(((ExtraFieldNameRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ExtraFieldNameRowChanging != null)) {
                    this.ExtraFieldNameRowChanging(this, new ExtraFieldNameRowChangeEvent(((ExtraFieldNameRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ExtraFieldNameRowDeleted != null)) {
                    this.ExtraFieldNameRowDeleted(this, new ExtraFieldNameRowChangeEvent(((ExtraFieldNameRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ExtraFieldNameRowDeleting != null)) {
                    this.ExtraFieldNameRowDeleting(this, new ExtraFieldNameRowChangeEvent(((ExtraFieldNameRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveExtraFieldNameRow(ExtraFieldNameRow row) {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                ExtraFieldViewTDSet ds = new ExtraFieldViewTDSet();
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
                attribute2.FixedValue = "ExtraFieldNameDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [SerializableAttribute()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldViewDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnExtraFieldViewId;
            
            private DataColumn columnExtraFieldId_1;

            private DataColumn columnExtraFieldId_2;

            private DataColumn columnExtraFieldId_3;
            
            private DataColumn columnExtraFieldId_4;

            private DataColumn columnExtraFieldId_5;

            private DataColumn columnExtraFieldId_6;

            private DataColumn columnExtraFieldId_7;
            
            private DataColumn columnExtraFieldId_8;

            private DataColumn columnExtraFieldId_9;

            private DataColumn columnExtraFieldId_10;

            private DataColumn columnExtraFieldId_11;

            private DataColumn columnExtraFieldId_12;

            private DataColumn columnExtraFieldId_13;

            private DataColumn columnExtraFieldId_14;

            private DataColumn columnExtraFieldId_15;

            private DataColumn columnExtraFieldId_16;

            private DataColumn columnExtraFieldId_17;

            private DataColumn columnExtraFieldId_18;

            private DataColumn columnExtraFieldId_19;

            private DataColumn columnExtraFieldId_20;

            private DataColumn columnExtraFieldId_21;

            private DataColumn columnExtraFieldId_22;

            private DataColumn columnExtraFieldId_23;

            private DataColumn columnExtraFieldId_24;

            private DataColumn columnExtraFieldId_25;

            private DataColumn columnExtraFieldId_26;

            private DataColumn columnExtraFieldId_27;

            private DataColumn columnExtraFieldId_28;

            private DataColumn columnExtraFieldId_29;

            private DataColumn columnExtraFieldId_30;
            
            private DataColumn columnEmployeeId;
            
            private DataColumn columnViewName;
            
            [DebuggerNonUserCode()]
            public ExtraFieldViewDataTable() {
                this.TableName = ExtraFieldView_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal ExtraFieldViewDataTable(DataTable table) {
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
            protected ExtraFieldViewDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldViewIdColumn {
                get {
                    return this.columnExtraFieldViewId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_1Column {
                get {
                    return this.columnExtraFieldId_1;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_2Column {
                get {
                    return this.columnExtraFieldId_2;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_3Column {
                get {
                    return this.columnExtraFieldId_3;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_4Column {
                get {
                    return this.columnExtraFieldId_4;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_5Column {
                get {
                    return this.columnExtraFieldId_5;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_6Column {
                get {
                    return this.columnExtraFieldId_6;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_7Column {
                get {
                    return this.columnExtraFieldId_7;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_8Column {
                get {
                    return this.columnExtraFieldId_8;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_9Column {
                get {
                    return this.columnExtraFieldId_9;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_10Column {
                get {
                    return this.columnExtraFieldId_10;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_11Column {
                get {
                    return this.columnExtraFieldId_11;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_12Column {
                get {
                    return this.columnExtraFieldId_12;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_13Column {
                get {
                    return this.columnExtraFieldId_13;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_14Column {
                get {
                    return this.columnExtraFieldId_14;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_15Column {
                get {
                    return this.columnExtraFieldId_15;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_16Column {
                get {
                    return this.columnExtraFieldId_16;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_17Column {
                get {
                    return this.columnExtraFieldId_17;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_18Column {
                get {
                    return this.columnExtraFieldId_18;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_19Column {
                get {
                    return this.columnExtraFieldId_19;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_20Column {
                get {
                    return this.columnExtraFieldId_20;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_21Column {
                get {
                    return this.columnExtraFieldId_21;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_22Column {
                get {
                    return this.columnExtraFieldId_22;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_23Column {
                get {
                    return this.columnExtraFieldId_23;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_24Column {
                get {
                    return this.columnExtraFieldId_24;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_25Column {
                get {
                    return this.columnExtraFieldId_25;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_26Column {
                get {
                    return this.columnExtraFieldId_26;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_27Column {
                get {
                    return this.columnExtraFieldId_27;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_28Column {
                get {
                    return this.columnExtraFieldId_28;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_29Column {
                get {
                    return this.columnExtraFieldId_29;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ExtraFieldId_30Column {
                get {
                    return this.columnExtraFieldId_30;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmployeeIdColumn {
                get {
                    return this.columnEmployeeId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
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
            public ExtraFieldViewRow this[int index] {
                get {
                    return ((ExtraFieldViewRow)(this.Rows[index]));
                }
            }
            
            public event ExtraFieldViewRowChangeEventHandler ExtraFieldViewRowChanging;
            
            public event ExtraFieldViewRowChangeEventHandler ExtraFieldViewRowChanged;
            
            public event ExtraFieldViewRowChangeEventHandler ExtraFieldViewRowDeleting;
            
            public event ExtraFieldViewRowChangeEventHandler ExtraFieldViewRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddExtraFieldViewRow(ExtraFieldViewRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldViewRow AddExtraFieldViewRow(int ExtraFieldViewId, int ExtraFieldId_1, int ExtraFieldId_2, 
                    int ExtraFieldId_3, int ExtraFieldId_4, int ExtraFieldId_5, 
                    int ExtraFieldId_6, int ExtraFieldId_7, int ExtraFieldId_8, 
                    int ExtraFieldId_9, int ExtraFieldId_10, int ExtraFieldId_11, 
                    int ExtraFieldId_12, int ExtraFieldId_13, int ExtraFieldId_14, 
                    int ExtraFieldId_15, int ExtraFieldId_16, int ExtraFieldId_17, 
                    int ExtraFieldId_18, int ExtraFieldId_19, int ExtraFieldId_20, 
                    int ExtraFieldId_21, int ExtraFieldId_22, int ExtraFieldId_23, 
                    int ExtraFieldId_24, int ExtraFieldId_25, int ExtraFieldId_26, 
                    int ExtraFieldId_27, int ExtraFieldId_28, int ExtraFieldId_29, 
                    int ExtraFieldId_30, int EmployeeId, string ViewName) {
                ExtraFieldViewRow rowExtraFieldViewRow = ((ExtraFieldViewRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ExtraFieldViewId,
                        ExtraFieldId_1,
                        ExtraFieldId_2,
                        ExtraFieldId_3,
                        ExtraFieldId_4,
                        ExtraFieldId_5,
                        ExtraFieldId_6,
                        ExtraFieldId_7,
                        ExtraFieldId_8,
                        ExtraFieldId_9,
                        ExtraFieldId_10,
                        ExtraFieldId_11,
                        ExtraFieldId_12,
                        ExtraFieldId_13,
                        ExtraFieldId_14,
                        ExtraFieldId_15,
                        ExtraFieldId_16,
                        ExtraFieldId_17,
                        ExtraFieldId_18,
                        ExtraFieldId_19,
                        ExtraFieldId_20,
                        ExtraFieldId_21,
                        ExtraFieldId_22,
                        ExtraFieldId_23,
                        ExtraFieldId_24,
                        ExtraFieldId_25,
                        ExtraFieldId_26,
                        ExtraFieldId_27,
                        ExtraFieldId_28,
                        ExtraFieldId_29,
                        ExtraFieldId_30,
                        EmployeeId,
                        ViewName};
                rowExtraFieldViewRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowExtraFieldViewRow);
                return rowExtraFieldViewRow;
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                ExtraFieldViewDataTable cln = ((ExtraFieldViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new ExtraFieldViewDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnExtraFieldViewId = base.Columns[COL_ExtraFieldViewId];
                this.columnExtraFieldId_1 = base.Columns["ExtraFieldId_1"];
                this.columnExtraFieldId_2 = base.Columns["ExtraFieldId_2"];
                this.columnExtraFieldId_3 = base.Columns["ExtraFieldId_3"];
                this.columnExtraFieldId_4 = base.Columns["ExtraFieldId_4"];
                this.columnExtraFieldId_5 = base.Columns["ExtraFieldId_5"];
                this.columnExtraFieldId_6 = base.Columns["ExtraFieldId_6"];
                this.columnExtraFieldId_7 = base.Columns["ExtraFieldId_7"];
                this.columnExtraFieldId_8 = base.Columns["ExtraFieldId_8"];
                this.columnExtraFieldId_9 = base.Columns["ExtraFieldId_9"];
                this.columnExtraFieldId_10 = base.Columns["ExtraFieldId_10"];
                this.columnExtraFieldId_11 = base.Columns["ExtraFieldId_11"];
                this.columnExtraFieldId_12 = base.Columns["ExtraFieldId_12"];
                this.columnExtraFieldId_13 = base.Columns["ExtraFieldId_13"];
                this.columnExtraFieldId_14 = base.Columns["ExtraFieldId_14"];
                this.columnExtraFieldId_15 = base.Columns["ExtraFieldId_15"];
                this.columnExtraFieldId_16 = base.Columns["ExtraFieldId_16"];
                this.columnExtraFieldId_17 = base.Columns["ExtraFieldId_17"];
                this.columnExtraFieldId_18 = base.Columns["ExtraFieldId_18"];
                this.columnExtraFieldId_19 = base.Columns["ExtraFieldId_19"];
                this.columnExtraFieldId_20 = base.Columns["ExtraFieldId_20"];
                this.columnExtraFieldId_21 = base.Columns["ExtraFieldId_21"];
                this.columnExtraFieldId_22 = base.Columns["ExtraFieldId_22"];
                this.columnExtraFieldId_23 = base.Columns["ExtraFieldId_23"];
                this.columnExtraFieldId_24 = base.Columns["ExtraFieldId_24"];
                this.columnExtraFieldId_25 = base.Columns["ExtraFieldId_25"];
                this.columnExtraFieldId_26 = base.Columns["ExtraFieldId_26"];
                this.columnExtraFieldId_27 = base.Columns["ExtraFieldId_27"];
                this.columnExtraFieldId_28 = base.Columns["ExtraFieldId_28"];
                this.columnExtraFieldId_29 = base.Columns["ExtraFieldId_29"];
                this.columnExtraFieldId_30 = base.Columns["ExtraFieldId_30"];
                this.columnEmployeeId = base.Columns[COL_EmployeeId];
                this.columnViewName = base.Columns[COL_ViewName];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnExtraFieldViewId = new DataColumn(COL_ExtraFieldViewId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldViewId);
                this.columnExtraFieldId_1 = new DataColumn("ExtraFieldId_1", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_1);
                this.columnExtraFieldId_2 = new DataColumn("ExtraFieldId_2", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_2);
                this.columnExtraFieldId_3 = new DataColumn("ExtraFieldId_3", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_3);
                this.columnExtraFieldId_4 = new DataColumn("ExtraFieldId_4", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_4);
                this.columnExtraFieldId_5 = new DataColumn("ExtraFieldId_5", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_5);
                this.columnExtraFieldId_6 = new DataColumn("ExtraFieldId_6", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_6);
                this.columnExtraFieldId_7 = new DataColumn("ExtraFieldId_7", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_7);
                this.columnExtraFieldId_8 = new DataColumn("ExtraFieldId_8", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_8);
                this.columnExtraFieldId_9 = new DataColumn("ExtraFieldId_9", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_9);
                this.columnExtraFieldId_10 = new DataColumn("ExtraFieldId_10", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_10);
                this.columnExtraFieldId_11 = new DataColumn("ExtraFieldId_11", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_11);
                this.columnExtraFieldId_12 = new DataColumn("ExtraFieldId_12", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_12);
                this.columnExtraFieldId_13 = new DataColumn("ExtraFieldId_13", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_13);
                this.columnExtraFieldId_14 = new DataColumn("ExtraFieldId_14", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_14);
                this.columnExtraFieldId_15 = new DataColumn("ExtraFieldId_15", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_15);
                this.columnExtraFieldId_16 = new DataColumn("ExtraFieldId_16", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_16);
                this.columnExtraFieldId_17 = new DataColumn("ExtraFieldId_17", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_17);
                this.columnExtraFieldId_18 = new DataColumn("ExtraFieldId_18", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_18);
                this.columnExtraFieldId_19 = new DataColumn("ExtraFieldId_19", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_19);
                this.columnExtraFieldId_20 = new DataColumn("ExtraFieldId_20", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_20);
                this.columnExtraFieldId_21 = new DataColumn("ExtraFieldId_21", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_21);
                this.columnExtraFieldId_22 = new DataColumn("ExtraFieldId_22", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_22);
                this.columnExtraFieldId_23 = new DataColumn("ExtraFieldId_23", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_23);
                this.columnExtraFieldId_24 = new DataColumn("ExtraFieldId_24", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_24);
                this.columnExtraFieldId_25 = new DataColumn("ExtraFieldId_25", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_25);
                this.columnExtraFieldId_26 = new DataColumn("ExtraFieldId_26", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_26);
                this.columnExtraFieldId_27 = new DataColumn("ExtraFieldId_27", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_27);
                this.columnExtraFieldId_28 = new DataColumn("ExtraFieldId_28", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_28);
                this.columnExtraFieldId_29 = new DataColumn("ExtraFieldId_29", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_29);
                this.columnExtraFieldId_30 = new DataColumn("ExtraFieldId_30", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId_30);
                this.columnEmployeeId = new DataColumn(COL_EmployeeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnViewName = new DataColumn(COL_ViewName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnExtraFieldViewId.AllowDBNull = false;
                this.columnViewName.AllowDBNull = false;
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldViewRow NewExtraFieldViewRow() {
                return ((ExtraFieldViewRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ExtraFieldViewRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(ExtraFieldViewRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ExtraFieldViewRowChanged != null)) {
                    this.ExtraFieldViewRowChanged(this, new ExtraFieldViewRowChangeEvent(((ExtraFieldViewRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ExtraFieldViewRowChanging != null)) {
                    this.ExtraFieldViewRowChanging(this, new ExtraFieldViewRowChangeEvent(((ExtraFieldViewRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ExtraFieldViewRowDeleted != null)) {
                    this.ExtraFieldViewRowDeleted(this, new ExtraFieldViewRowChangeEvent(((ExtraFieldViewRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ExtraFieldViewRowDeleting != null)) {
                    this.ExtraFieldViewRowDeleting(this, new ExtraFieldViewRowChangeEvent(((ExtraFieldViewRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveExtraFieldViewRow(ExtraFieldViewRow row) {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                ExtraFieldViewTDSet ds = new ExtraFieldViewTDSet();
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
                attribute2.FixedValue = "ExtraFieldViewDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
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
        ///Row event argument class
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldViewRowChangeEvent : EventArgs {
            
            private ExtraFieldViewRow eventRow;
            
            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public ExtraFieldViewRowChangeEvent(ExtraFieldViewRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldViewRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExtraFieldNameRowChangeEvent : EventArgs {
            
            private ExtraFieldNameRow eventRow;
            
            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public ExtraFieldNameRowChangeEvent(ExtraFieldNameRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public ExtraFieldNameRow Row {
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

        /// <summary>
        /// Gets a default view
        /// </summary>
        /// <returns>ExtraFieldViewTDSet</returns>
        public static ExtraFieldViewTDSet GetSystemDefaultView()
        {
            return GetExtraFieldView(true, BePrimaryKey.NULL_PRIMARY_KEY);
        }

        /// <summary>
        /// Gets a view with Id of extraFieldViewId
        /// </summary>
        public static ExtraFieldViewTDSet GetExtraFieldView(bool bSysDefaultView, BePrimaryKey extraFieldViewId)
        {
            ExtraFieldViewTDSet tdSet = new ExtraFieldViewTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetExtraFieldView");
                parameters[0].Value = bSysDefaultView;
                parameters[1].Value = extraFieldViewId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetExtraFieldView", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException ExtraFieldViewTDSet.GetExtraFieldView: " + dacEx.Message);
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// To set up the mapping from the dataset columns to the database columns
        /// </summary>
        private static System.Data.Common.DataTableMapping[] GetMapping()
        {
            System.Data.Common.DataTableMapping[] tableMappings = new System.Data.Common.DataTableMapping[] {
                new System.Data.Common.DataTableMapping("Table", ExtraFieldView_TABLE_NAME, new System.Data.Common.DataColumnMapping[] {
                            new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraFieldViewId, ExtraFieldViewTDSet.COL_ExtraFieldViewId)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_EmployeeId, ExtraFieldViewTDSet.COL_EmployeeId)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ViewName, ExtraFieldViewTDSet.COL_ViewName)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_1, ExtraFieldViewTDSet.COL_ExtraValue_1)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_2, ExtraFieldViewTDSet.COL_ExtraValue_2)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_3, ExtraFieldViewTDSet.COL_ExtraValue_3)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_4, ExtraFieldViewTDSet.COL_ExtraValue_4)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_5, ExtraFieldViewTDSet.COL_ExtraValue_5)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_6, ExtraFieldViewTDSet.COL_ExtraValue_6)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_7, ExtraFieldViewTDSet.COL_ExtraValue_7)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_8, ExtraFieldViewTDSet.COL_ExtraValue_8)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_9, ExtraFieldViewTDSet.COL_ExtraValue_9)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_10, ExtraFieldViewTDSet.COL_ExtraValue_10)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_11, ExtraFieldViewTDSet.COL_ExtraValue_11)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_12, ExtraFieldViewTDSet.COL_ExtraValue_12)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_13, ExtraFieldViewTDSet.COL_ExtraValue_13)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_14, ExtraFieldViewTDSet.COL_ExtraValue_14)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_15, ExtraFieldViewTDSet.COL_ExtraValue_15)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_16, ExtraFieldViewTDSet.COL_ExtraValue_16)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_17, ExtraFieldViewTDSet.COL_ExtraValue_17)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_18, ExtraFieldViewTDSet.COL_ExtraValue_18)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_19, ExtraFieldViewTDSet.COL_ExtraValue_19)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_20, ExtraFieldViewTDSet.COL_ExtraValue_20)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_21, ExtraFieldViewTDSet.COL_ExtraValue_21)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_22, ExtraFieldViewTDSet.COL_ExtraValue_22)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_23, ExtraFieldViewTDSet.COL_ExtraValue_23)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_24, ExtraFieldViewTDSet.COL_ExtraValue_24)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_25, ExtraFieldViewTDSet.COL_ExtraValue_25)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_26, ExtraFieldViewTDSet.COL_ExtraValue_26)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_27, ExtraFieldViewTDSet.COL_ExtraValue_27)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_28, ExtraFieldViewTDSet.COL_ExtraValue_28)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_29, ExtraFieldViewTDSet.COL_ExtraValue_29)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraValue_30, ExtraFieldViewTDSet.COL_ExtraValue_30)
                        })
                ,new System.Data.Common.DataTableMapping("Table1", ExtraFieldName_TABLE_NAME, new System.Data.Common.DataColumnMapping[] {
                            new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_ExtraFieldId, ExtraFieldViewTDSet.COL_ExtraFieldId)
                            ,new System.Data.Common.DataColumnMapping(ExtraFieldViewTDSet.COL_FieldName, ExtraFieldViewTDSet.COL_FieldName)
                        })
            };            
            return tableMappings;
        }

        public BePrimaryKey GetExtraFieldViewId()
        {
            BePrimaryKey extraFieldViewId = BePrimaryKey.NULL_PRIMARY_KEY;
            try
            {
                ExtraFieldViewRow row = null;
                if (this.ExtraFieldView.Count > 0)
                {
                    row = this.ExtraFieldView[0];
                }
                if (row != null)
                {
                    extraFieldViewId = new BePrimaryKey(row.ExtraFieldViewId);
                }
            }
            catch (Exception)
            {
            }
            return extraFieldViewId;
        }

        public BePrimaryKey GetExtraFieldId(string sFieldName)
        {
            BePrimaryKey extraFieldId = BePrimaryKey.NULL_PRIMARY_KEY;
            try
            {
                ExtraFieldViewRow row = null;
                if (this.ExtraFieldView.Count > 0)
                {
                    row = this.ExtraFieldView[0];
                }
                if (row != null && row[sFieldName] != null)
                {
                    string sFieldId = row[sFieldName].ToString();
                    extraFieldId = StringUtil.ConvertToBePrimaryKey(sFieldId);
                }
            }
            catch (Exception)
            {
            }
            return extraFieldId;
        }

        public BePrimaryKey GetExtraFieldId(int fieldNum)
        {
            BePrimaryKey extraFieldId = BePrimaryKey.NULL_PRIMARY_KEY;
            if (fieldNum >= 1)
            {
                string sFieldName = ExtraFieldViewTDSet.EXTRA_FIELD_COL_NAME_PREFIX + fieldNum.ToString();
                return this.GetExtraFieldId(sFieldName);
            }
            return extraFieldId;
        }

        public string GetExtraFieldName(BePrimaryKey extraFieldId)
        {
            string sFieldName = string.Empty;
            if (extraFieldId.IsNull())
            {
                return string.Empty;
            }
            string filter = string.Format("{0}={1}", ExtraFieldViewTDSet.COL_ExtraFieldId, 
                extraFieldId.ToInt());
            ExtraFieldViewTDSet.ExtraFieldNameRow[] rows = this.ExtraFieldName.Select(filter) 
                as ExtraFieldViewTDSet.ExtraFieldNameRow[];            
            if (rows.Length > 0)
            {
                sFieldName = rows[0].FieldName;
            }
            return sFieldName;
        }

        /// <summary>
        /// Update an view.
        /// </summary>
        /// <param name="viewId">view id</param>
        /// <param name="employeeId">Employee id</param>
        /// <param name="sViewName">View's name</param>
        /// <param name="dtExtraFieldIds">ExtraFieldIds to update to view</param>
        public static void UpdateExtraFieldView(BePrimaryKey viewId, 
                BePrimaryKey employeeId, string sViewName, 
            DMExtraFieldTDSet.ExtraFieldDataTable dtExtraFieldIds)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateExtraFieldView");
                parameters[0].Value = viewId.ToInt();
                if (employeeId.IsNull())
                {
                    parameters[1].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[1].Value = employeeId.ToInt();
                }
                parameters[2].Value = sViewName;
                for (int i = 0; i < dtExtraFieldIds.Count; i++)
                {
                    if ( i >= MAX_NUM_EXTRA_FIELD)
                    {
                        break;
                    }
                    parameters[3 + i].Value = dtExtraFieldIds[i].ExtraFieldId;
                }
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateExtraFieldView", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException ExtraFieldViewTDSet.UpdateExtraFieldView: " + dacEx.Message);
                throw dacEx;
            }
        }

        public BePrimaryKey ExtraViewId
        {
            get
            {
                BePrimaryKey viewId = BePrimaryKey.NULL_PRIMARY_KEY;
                if (this.ExtraFieldView.Count > 0)
                {
                    viewId = new BePrimaryKey(this.ExtraFieldView[0].ExtraFieldViewId);
                }
                return viewId;
            }
        }

        /// <summary>
        /// Append extra field to current view.
        /// </summary>
        /// <param name="extraFieldId">Id of extra field to append to view.</param>
        /// <returns>Outcome of the attempt to add the field</returns>
        public AddExtraFieldResult AppendExtraFieldToView(int extraFieldId)
        {
            AddExtraFieldResult formStatusFlag = AddExtraFieldResult.Fail_Unknown_Error;
            if (this.ExtraFieldView.Count > 0)
            {
                ExtraFieldViewRow viewRow = this.ExtraFieldView[0];
                formStatusFlag = AddExtraFieldResult.Not_Added_Max_Limit_Reached;
                for (int i = 1; i <= MAX_NUM_EXTRA_FIELD; i++)
                {
                    try
                    {
                        string extraFieldIdCol = string.Format("{0}{1}", EXTRA_FIELD_COL_NAME_PREFIX, i);
                        object val = viewRow[extraFieldIdCol];
                        if (val == null || val == System.DBNull.Value)
                        {
                            viewRow[extraFieldIdCol] = extraFieldId;
                            try
                            {
                                string sSql = "update DM_ExtraFieldView set ExtraFieldId_{0}={1} where ExtraFieldViewId={2}";
                                sSql = string.Format(sSql, i, extraFieldId, ExtraViewId.ToInt());
                                DAC.ExecSQL(BoInit.DMConnectionString, sSql);
                                formStatusFlag = AddExtraFieldResult.Added;
                            }
                            catch (DACException db)
                            {
                                ValnevikLog.Error("ExtraFieldViewTDSet.AppendExtraFieldToView. Error = " + db.Message);
                            }
                            break;
                        }
                        else if ((int)val == extraFieldId)
                        {
                            formStatusFlag = AddExtraFieldResult.AlreadyInView;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (formStatusFlag == AddExtraFieldResult.Added)
                {
                    this.ExtraFieldView.AcceptChanges();
                }
            }
            return formStatusFlag;
        }
    }
}
