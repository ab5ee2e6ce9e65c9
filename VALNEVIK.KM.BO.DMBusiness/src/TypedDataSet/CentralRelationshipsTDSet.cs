using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core;
/// <summary>
///Represents a strongly typed in-memory cache of data.
///</summary>

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[ToolboxItem(true), DesignerCategory("code"), System.ComponentModel.Design.HelpKeyword("vs.data.DataSet"), Serializable(), XmlSchemaProvider("GetTypedDataSetSchema"), XmlRoot("CentralRelationshipsTDSet"), GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public class CentralRelationshipsTDSet : DataSet
	{
		#region Private Declarations
		public const string DETAIL_TABLE_NAME = "Relationships";
		public const string DETAIL_DISPLAYTABLE_NAME = "DisplayRelationships";
		public const string COL_RelationshipID = "RelationshipID";
		public const string COL_Relationship = "Relationship";
		public const string COL_Relationshipl = "Relationshipl";
		public const string COL_Reverse = "Reverse";
		public const string COL_Sort = "Sort";
		public const string COL_Id = "Id";
		private RelationshipsDataTable tableRelationships;
		private DisplayRelationshipsDataTable tableDisplayRelationships;
		private SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		#endregion
		#region Public Methods
		[DebuggerNonUserCode()]
		public CentralRelationshipsTDSet()
		{
			this.BeginInit();
			this.InitClass();
			System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler1;
			base.Relations.CollectionChanged += schemaChangedHandler1;
			this.EndInit();
		}

		[DebuggerNonUserCode()]
		protected CentralRelationshipsTDSet(SerializationInfo info, StreamingContext context) : base(info, context, false)
		{
			if ((this.IsBinarySerialized(info, context) == true))
			{
				this.InitVars(false);
				System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
				this.Tables.CollectionChanged += schemaChangedHandler1;
				this.Relations.CollectionChanged += schemaChangedHandler1;
				return;
			}

			string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
			if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema))
			{
				DataSet ds = new DataSet();
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
				if ((ds.Tables[DETAIL_TABLE_NAME] != null))
				{
					base.Tables.Add(new RelationshipsDataTable(ds.Tables[DETAIL_TABLE_NAME]));
				}

				if ((ds.Tables[DETAIL_DISPLAYTABLE_NAME] != null))
				{
					base.Tables.Add(new DisplayRelationshipsDataTable(ds.Tables[DETAIL_DISPLAYTABLE_NAME]));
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
			else
			{
				this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
			}
			this.GetSerializationData(info, context);
			System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			this.Relations.CollectionChanged += schemaChangedHandler;
		}
		#endregion

		#region Properties
		[DebuggerNonUserCode()]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RelationshipsDataTable Relationships
		{
			get
			{
				return this.tableRelationships;
			}
		}

		[DebuggerNonUserCode()]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DisplayRelationshipsDataTable DisplayRelationships
		{
			get
			{
				return this.tableDisplayRelationships;
			}
		}

		[DebuggerNonUserCode()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override SchemaSerializationMode SchemaSerializationMode
		{
			get
			{
				return this._schemaSerializationMode;
			}
			set
			{
				this._schemaSerializationMode = value;
			}
		}

		[DebuggerNonUserCode()]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataTableCollection Tables
		{
			get
			{
				return base.Tables;
			}
		}

		[DebuggerNonUserCode()]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataRelationCollection Relations
		{
			get
			{
				return base.Relations;
			}
		}
		#endregion

		#region Overrides

		[DebuggerNonUserCode()]
		protected override void InitializeDerivedDataSet()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		[DebuggerNonUserCode()]
		public override DataSet Clone()
		{
			CentralRelationshipsTDSet cln = ((CentralRelationshipsTDSet)(base.Clone()));
			cln.InitVars();
			cln.SchemaSerializationMode = this.SchemaSerializationMode;
			return cln;
		}

		[DebuggerNonUserCode()]
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		[DebuggerNonUserCode()]
		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		[DebuggerNonUserCode()]
		protected override void ReadXmlSerializable(XmlReader reader)
		{
			if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema))
			{
				this.Reset();
				DataSet ds = new DataSet();
				ds.ReadXml(reader);
				if ((ds.Tables[DETAIL_TABLE_NAME] != null))
				{
					base.Tables.Add(new RelationshipsDataTable(ds.Tables[DETAIL_TABLE_NAME]));
				}

				if ((ds.Tables[DETAIL_DISPLAYTABLE_NAME] != null))
				{
					base.Tables.Add(new DisplayRelationshipsDataTable(ds.Tables[DETAIL_DISPLAYTABLE_NAME]));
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
			else
			{
				this.ReadXml(reader);
				this.InitVars();
			}
		}

		[DebuggerNonUserCode()]
		protected override XmlSchema GetSchemaSerializable()
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			this.WriteXmlSchema(new XmlTextWriter(stream, null));
			stream.Position = 0;
			return XmlSchema.Read(new XmlTextReader(stream), null);
		}

		[DebuggerNonUserCode()]
		internal void InitVars()
		{
			this.InitVars(true);
		}

		[DebuggerNonUserCode()]
		internal void InitVars(bool initTable)
		{
			this.tableRelationships = ((RelationshipsDataTable)(base.Tables[DETAIL_TABLE_NAME]));
			if ((initTable == true))
			{
				if ((this.tableRelationships != null))
				{
					this.tableRelationships.InitVars();
				}
			}
			this.tableDisplayRelationships = ((DisplayRelationshipsDataTable)(base.Tables[DETAIL_DISPLAYTABLE_NAME]));
			if ((initTable == true))
			{
				if ((this.tableDisplayRelationships != null))
				{
					this.tableDisplayRelationships.InitVars();
				}
			}
		}

		[DebuggerNonUserCode()]
		private void InitClass()
		{
			DataSetName = "CentralRelationshipsTDSet";
			Prefix = "";
			Namespace = "http://tempuri.org/CentralRelationshipsTDSet.xsd";
			EnforceConstraints = true;

			SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.tableRelationships = new RelationshipsDataTable();
			base.Tables.Add(this.tableRelationships);
			this.tableDisplayRelationships = new DisplayRelationshipsDataTable();
			base.Tables.Add(this.tableDisplayRelationships);
		}

		[DebuggerNonUserCode()]
		private bool ShouldSerializeRelationships()
		{
			return false;
		}

		[DebuggerNonUserCode()]
		private bool ShouldSerializeDisplayRelationships()
		{
			return false;
		}

		[DebuggerNonUserCode()]
		private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
			{
				this.InitVars();
			}
		}

		[DebuggerNonUserCode()]
		public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
		{
			CentralRelationshipsTDSet ds = new CentralRelationshipsTDSet();
			XmlSchemaComplexType type = new XmlSchemaComplexType();
			XmlSchemaSequence sequence = new XmlSchemaSequence();
			XmlSchemaAny any = new XmlSchemaAny();
			any.Namespace = ds.Namespace;
			sequence.Items.Add(any);
			type.Particle = sequence;
			XmlSchema dsSchema = ds.GetSchemaSerializable();
			if (xs.Contains(dsSchema.TargetNamespace))
			{
				System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
				System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
				try
				{
					XmlSchema schema = null;
					dsSchema.Write(stream1);
					System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
					while (schemas.MoveNext())
					{
						schema = ((XmlSchema)(schemas.Current));
						stream2.SetLength(0);
						schema.Write(stream2);
						if ((stream1.Length == stream2.Length))
						{
							stream1.Position = 0;
							stream2.Position = 0;
							for (; ((stream1.Position != stream1.Length) 
										&& (stream1.ReadByte() == stream2.ReadByte())); )
							{
								;
							}
							if ((stream1.Position == stream1.Length))
							{
								return type;
							}
						}
					}
				}
				finally
				{
					if ((stream1 != null))
					{
						stream1.Close();
					}
					if ((stream2 != null))
					{
						stream2.Close();
					}
				}
			}
			xs.Add(dsSchema);
			return type;
		}

		/// <summary>
		/// Get the required objecets from the database and loads it into the object
		/// </summary>
		public static CentralRelationshipsTDSet GetRelationshipsSet(int iRetrievedCombinedRelationships)
		{
			CentralRelationshipsTDSet dsRelationships = new CentralRelationshipsTDSet();

			try
			{
				SqlParameter[] aParameterArray = DAC.GetSpParameterSet(BoInit.DMConnectionString, "GN_GetRelationships");

				if (iRetrievedCombinedRelationships == 0 || iRetrievedCombinedRelationships == 1)
				{
					aParameterArray[0].Value = iRetrievedCombinedRelationships;
				}
				else
				{
					aParameterArray[0].Value = 0;
				}

				DAC.ExecSP((DataSet)dsRelationships, GetMapping(), BoInit.DMConnectionString, "GN_GetRelationships",
				           aParameterArray);
			}
			catch (DACException e)
			{
				ValnevikLog.Debug("SqlException CentralRelationshipsTDSet.GetRelationshipsSet: " + e.Message);
				throw e;
			}

			return dsRelationships;
		}


		private static System.Data.Common.DataTableMapping[] GetMapping()
		{
			System.Data.Common.DataTableMapping[] aDataTableMapping =
				new System.Data.Common.DataTableMapping[]
					{
						new System.Data.Common.DataTableMapping("Table", DETAIL_TABLE_NAME,
						                                        new System.Data.Common.DataColumnMapping[]
						                                        	{
						                                        		new System.Data.Common.DataColumnMapping(
						                                        			COL_RelationshipID, COL_RelationshipID),
						                                        		new System.Data.Common.DataColumnMapping(COL_Relationship,
						                                        		                                         COL_Relationship),
						                                        		new System.Data.Common.DataColumnMapping(COL_Relationshipl,
						                                        		                                         COL_Relationshipl)
						                                        	})
					};


			return aDataTableMapping;
		}

		#endregion

		#region Delegates

		public delegate void RelationshipsRowChangeEventHandler(object sender, RelationshipsRowChangeEvent e);

		public delegate void DisplayRelationshipsRowChangeEventHandler(object sender, DisplayRelationshipsRowChangeEvent e);
		#endregion
		#region Nested Types

		[Serializable(), XmlSchemaProvider("GetTypedTableSchema"), GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class RelationshipsDataTable : DataTable, System.Collections.IEnumerable
		{
			#region Private Declarations
			private DataColumn columnRelationshipId;
			private DataColumn columnRelationship;
			private DataColumn columnRelationshipI;
			private DataColumn columnSort;
			private RelationshipsRowChangeEventHandler relationshipsRowChanging;
			private RelationshipsRowChangeEventHandler relationshipsRowChanged;
			private RelationshipsRowChangeEventHandler relationshipsRowDeleting;
			private RelationshipsRowChangeEventHandler relationshipsRowDeleted;
			#endregion
			#region Public Methods

			[DebuggerNonUserCode()]
			public RelationshipsDataTable()
			{
				this.TableName = "Relationships";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			[DebuggerNonUserCode()]
			internal RelationshipsDataTable(DataTable table)
			{
				this.TableName = table.TableName;
				if ((table.CaseSensitive != table.DataSet.CaseSensitive))
				{
					this.CaseSensitive = table.CaseSensitive;
				}
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
				{
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace))
				{
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
			}

			[DebuggerNonUserCode()]
			protected RelationshipsDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
			{
				this.InitVars();
			}
			#endregion

			#region Properties

			[DebuggerNonUserCode()]
			public DataColumn RelationshipIdColumn
			{
				get
				{
					return this.columnRelationshipId;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn RelationshipColumn
			{
				get
				{
					return this.columnRelationship;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn RelationshipIColumn
			{
				get
				{
					return this.columnRelationshipI;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn SortColumn
			{
				get
				{
					return this.columnSort;
				}
			}

			[DebuggerNonUserCode()]
			[Browsable(false)]
			public int Count
			{
				get
				{
					return this.Rows.Count;
				}
			}

			[DebuggerNonUserCode()]
			public RelationshipsRow this[int index]
			{
				get
				{
					return ((RelationshipsRow)(this.Rows[index]));
				}
			}
			#endregion

			#region Events

			public event RelationshipsRowChangeEventHandler RelationshipsRowChanging
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.relationshipsRowChanging = ((RelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.relationshipsRowChanging, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.relationshipsRowChanging = ((RelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.relationshipsRowChanging, value)));
				}
			}

			public event RelationshipsRowChangeEventHandler RelationshipsRowChanged
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.relationshipsRowChanged = ((RelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.relationshipsRowChanged, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.relationshipsRowChanged = ((RelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.relationshipsRowChanged, value)));
				}
			}

			public event RelationshipsRowChangeEventHandler RelationshipsRowDeleting
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.relationshipsRowDeleting = ((RelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.relationshipsRowDeleting, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.relationshipsRowDeleting = ((RelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.relationshipsRowDeleting, value)));
				}
			}

			public event RelationshipsRowChangeEventHandler RelationshipsRowDeleted
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.relationshipsRowDeleted = ((RelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.relationshipsRowDeleted, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.relationshipsRowDeleted = ((RelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.relationshipsRowDeleted, value)));
				}
			}
			#endregion

			#region Public and Internal Methods

			[DebuggerNonUserCode()]
			public void AddRelationshipsRow(RelationshipsRow row)
			{
				this.Rows.Add(row);
			}

			[DebuggerNonUserCode()]
			public RelationshipsRow AddRelationshipsRow(string Relationship, string RelationshipI, int Sort)
			{
				RelationshipsRow rowRelationshipsRow = ((RelationshipsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						Relationship,
						RelationshipI,
						Sort};
				rowRelationshipsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowRelationshipsRow);
				return rowRelationshipsRow;
			}

			[DebuggerNonUserCode()]
			public RelationshipsRow FindByRelationshipId(int RelationshipId)
			{
				return ((RelationshipsRow)(this.Rows.Find(new object[] {
								RelationshipId})));
			}

			[DebuggerNonUserCode()]
			public virtual System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			[DebuggerNonUserCode()]
			public override DataTable Clone()
			{
				RelationshipsDataTable cln = ((RelationshipsDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			[DebuggerNonUserCode()]
			protected override DataTable CreateInstance()
			{
				return new RelationshipsDataTable();
			}

			[DebuggerNonUserCode()]
			internal void InitVars()
			{
				this.columnRelationshipId = base.Columns["RelationshipId"];
				this.columnRelationship = base.Columns["Relationship"];
				this.columnRelationshipI = base.Columns["RelationshipI"];
				this.columnSort = base.Columns["Sort"];
			}

			[DebuggerNonUserCode()]
			private void InitClass()
			{
				this.columnRelationshipId = new DataColumn("RelationshipId", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRelationshipId);
				this.columnRelationship = new DataColumn("Relationship", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRelationship);
				this.columnRelationshipI = new DataColumn("RelationshipI", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRelationshipI);
				this.columnSort = new DataColumn("Sort", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnSort);
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
										this.columnRelationshipId}, true));
				this.columnRelationshipId.AutoIncrement = true;
				this.columnRelationshipId.AllowDBNull = false;
				this.columnRelationshipId.ReadOnly = true;
				this.columnRelationshipId.Unique = true;
				this.columnRelationship.AllowDBNull = false;
				this.columnRelationship.MaxLength = 50;
				this.columnRelationshipI.AllowDBNull = false;
				this.columnRelationshipI.MaxLength = 50;
				this.columnSort.AllowDBNull = false;
				this.columnSort.DefaultValue = 0;
			}

			[DebuggerNonUserCode()]
			public RelationshipsRow NewRelationshipsRow()
			{
				return ((RelationshipsRow)(this.NewRow()));
			}
			#endregion

			#region Overrides

			[DebuggerNonUserCode()]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new RelationshipsRow(builder);
			}

			[DebuggerNonUserCode()]
			protected override System.Type GetRowType()
			{
				return typeof(RelationshipsRow);
			}

			[DebuggerNonUserCode()]
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if ((this.relationshipsRowChanged != null))
				{
					this.relationshipsRowChanged(this, new RelationshipsRowChangeEvent(((RelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if ((this.relationshipsRowChanging != null))
				{
					this.relationshipsRowChanging(this, new RelationshipsRowChangeEvent(((RelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if ((this.relationshipsRowDeleted != null))
				{
					this.relationshipsRowDeleted(this, new RelationshipsRowChangeEvent(((RelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if ((this.relationshipsRowDeleting != null))
				{
					this.relationshipsRowDeleting(this, new RelationshipsRowChangeEvent(((RelationshipsRow)(e.Row)), e.Action));
				}
			}
			#endregion

			#region Public and Internal Methods
			[DebuggerNonUserCode()]
			public void RemoveRelationshipsRow(RelationshipsRow row)
			{
				this.Rows.Remove(row);
			}

			[DebuggerNonUserCode()]
			public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
			{
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				XmlSchemaSequence sequence = new XmlSchemaSequence();
				CentralRelationshipsTDSet ds = new CentralRelationshipsTDSet();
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
				attribute2.FixedValue = "RelationshipsDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				XmlSchema dsSchema = ds.GetSchemaSerializable();
				if (xs.Contains(dsSchema.TargetNamespace))
				{
					System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
					System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
					try
					{
						XmlSchema schema = null;
						dsSchema.Write(stream1);
						System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
						while (schemas.MoveNext())
						{
							schema = ((XmlSchema)(schemas.Current));
							stream2.SetLength(0);
							schema.Write(stream2);
							if ((stream1.Length == stream2.Length))
							{
								stream1.Position = 0;
								stream2.Position = 0;
								for (; ((stream1.Position != stream1.Length) 
											&& (stream1.ReadByte() == stream2.ReadByte())); )
								{
									;
								}
								if ((stream1.Position == stream1.Length))
								{
									return type;
								}
							}
						}
					}
					finally
					{
						if ((stream1 != null))
						{
							stream1.Close();
						}
						if ((stream2 != null))
						{
							stream2.Close();
						}
					}
				}
				xs.Add(dsSchema);
				return type;
			}
			#endregion
		}

		[Serializable(), XmlSchemaProvider("GetTypedTableSchema"), GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DisplayRelationshipsDataTable : DataTable, System.Collections.IEnumerable
		{
			#region Private Declarations
			private DataColumn columnRelationshipId;
			private DataColumn columnRelationship;
			private DataColumn columnReverse;
			private DataColumn columnSort;
			private DataColumn columnId;
			private DisplayRelationshipsRowChangeEventHandler displayRelationshipsRowChanging;
			private DisplayRelationshipsRowChangeEventHandler displayRelationshipsRowChanged;
			private DisplayRelationshipsRowChangeEventHandler displayRelationshipsRowDeleting;
			private DisplayRelationshipsRowChangeEventHandler displayRelationshipsRowDeleted;
			#endregion
			#region Public Methods

			[DebuggerNonUserCode()]
			public DisplayRelationshipsDataTable()
			{
				this.TableName = "DisplayRelationships";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			[DebuggerNonUserCode()]
			internal DisplayRelationshipsDataTable(DataTable table)
			{
				this.TableName = table.TableName;
				if ((table.CaseSensitive != table.DataSet.CaseSensitive))
				{
					this.CaseSensitive = table.CaseSensitive;
				}
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
				{
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace))
				{
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
			}

			[DebuggerNonUserCode()]
			protected DisplayRelationshipsDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
			{
				this.InitVars();
			}
			#endregion

			#region Properties

			[DebuggerNonUserCode()]
			public DataColumn RelationshipIdColumn
			{
				get
				{
					return this.columnRelationshipId;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn RelationshipColumn
			{
				get
				{
					return this.columnRelationship;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn ReverseColumn
			{
				get
				{
					return this.columnReverse;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn SortColumn
			{
				get
				{
					return this.columnSort;
				}
			}

			[DebuggerNonUserCode()]
			public DataColumn IdColumn
			{
				get
				{
					return this.columnId;
				}
			}

			[DebuggerNonUserCode()]
			[Browsable(false)]
			public int Count
			{
				get
				{
					return this.Rows.Count;
				}
			}

			[DebuggerNonUserCode()]
			public DisplayRelationshipsRow this[int index]
			{
				get
				{
					return ((DisplayRelationshipsRow)(this.Rows[index]));
				}
			}
			#endregion

			#region Events
			public event DisplayRelationshipsRowChangeEventHandler DisplayRelationshipsRowChanging
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.displayRelationshipsRowChanging = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.displayRelationshipsRowChanging, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.displayRelationshipsRowChanging = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.displayRelationshipsRowChanging, value)));
				}
			}

			public event DisplayRelationshipsRowChangeEventHandler DisplayRelationshipsRowChanged
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.displayRelationshipsRowChanged = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.displayRelationshipsRowChanged, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.displayRelationshipsRowChanged = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.displayRelationshipsRowChanged, value)));
				}
			}

			public event DisplayRelationshipsRowChangeEventHandler DisplayRelationshipsRowDeleting
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.displayRelationshipsRowDeleting = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.displayRelationshipsRowDeleting, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.displayRelationshipsRowDeleting = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.displayRelationshipsRowDeleting, value)));
				}
			}

			public event DisplayRelationshipsRowChangeEventHandler DisplayRelationshipsRowDeleted
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				add
				{
					this.displayRelationshipsRowDeleted = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Combine(this.displayRelationshipsRowDeleted, value)));
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // thread-safe
				remove
				{
					this.displayRelationshipsRowDeleted = ((DisplayRelationshipsRowChangeEventHandler)(System.Delegate.Remove(this.displayRelationshipsRowDeleted, value)));
				}
			}
			#endregion

			#region Public and Internal Methods

			[DebuggerNonUserCode()]
			public void AddDisplayRelationshipsRow(DisplayRelationshipsRow row)
			{
				this.Rows.Add(row);
			}

			[DebuggerNonUserCode()]
			public DisplayRelationshipsRow AddDisplayRelationshipsRow(int RelationshipId, string Relationship, int Reverse, int Sort, int Id)
			{
				DisplayRelationshipsRow rowDisplayRelationshipsRow = ((DisplayRelationshipsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						RelationshipId,
						Relationship,
						Reverse,
						Sort,
						Id};
				rowDisplayRelationshipsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDisplayRelationshipsRow);
				return rowDisplayRelationshipsRow;
			}

			[DebuggerNonUserCode()]
			public virtual System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			[DebuggerNonUserCode()]
			public override DataTable Clone()
			{
				DisplayRelationshipsDataTable cln = ((DisplayRelationshipsDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			[DebuggerNonUserCode()]
			protected override DataTable CreateInstance()
			{
				return new DisplayRelationshipsDataTable();
			}

			[DebuggerNonUserCode()]
			internal void InitVars()
			{
				this.columnRelationshipId = base.Columns["RelationshipId"];
				this.columnRelationship = base.Columns["Relationship"];
				this.columnReverse = base.Columns["Reverse"];
				this.columnSort = base.Columns["Sort"];
				this.columnId = base.Columns["Id"];
			}

			[DebuggerNonUserCode()]
			private void InitClass()
			{
				this.columnRelationshipId = new DataColumn("RelationshipId", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRelationshipId);
				this.columnRelationship = new DataColumn("Relationship", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnRelationship);
				this.columnReverse = new DataColumn("Reverse", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnReverse);
				this.columnSort = new DataColumn("Sort", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnSort);
				this.columnId = new DataColumn("Id", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnId);
				this.columnRelationship.MaxLength = 50;
			}

			[DebuggerNonUserCode()]
			public DisplayRelationshipsRow NewDisplayRelationshipsRow()
			{
				return ((DisplayRelationshipsRow)(this.NewRow()));
			}
			#endregion

			#region Overrides

			[DebuggerNonUserCode()]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DisplayRelationshipsRow(builder);
			}

			[DebuggerNonUserCode()]
			protected override System.Type GetRowType()
			{
				return typeof(DisplayRelationshipsRow);
			}

			[DebuggerNonUserCode()]
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if ((this.displayRelationshipsRowChanged != null))
				{
					this.displayRelationshipsRowChanged(this, new DisplayRelationshipsRowChangeEvent(((DisplayRelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if ((this.displayRelationshipsRowChanging != null))
				{
					this.displayRelationshipsRowChanging(this, new DisplayRelationshipsRowChangeEvent(((DisplayRelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if ((this.displayRelationshipsRowDeleted != null))
				{
					this.displayRelationshipsRowDeleted(this, new DisplayRelationshipsRowChangeEvent(((DisplayRelationshipsRow)(e.Row)), e.Action));
				}
			}

			[DebuggerNonUserCode()]
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if ((this.displayRelationshipsRowDeleting != null))
				{
					this.displayRelationshipsRowDeleting(this, new DisplayRelationshipsRowChangeEvent(((DisplayRelationshipsRow)(e.Row)), e.Action));
				}
			}
			#endregion

			#region Public Methods
			[DebuggerNonUserCode()]
			public void RemoveDisplayRelationshipsRow(DisplayRelationshipsRow row)
			{
				this.Rows.Remove(row);
			}

			[DebuggerNonUserCode()]
			public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
			{
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				XmlSchemaSequence sequence = new XmlSchemaSequence();
				CentralRelationshipsTDSet ds = new CentralRelationshipsTDSet();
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
				attribute2.FixedValue = "DisplayRelationshipsDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				XmlSchema dsSchema = ds.GetSchemaSerializable();
				if (xs.Contains(dsSchema.TargetNamespace))
				{
					System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
					System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
					try
					{
						XmlSchema schema = null;
						dsSchema.Write(stream1);
						System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
						while (schemas.MoveNext())
						{
							schema = ((XmlSchema)(schemas.Current));
							stream2.SetLength(0);
							schema.Write(stream2);
							if ((stream1.Length == stream2.Length))
							{
								stream1.Position = 0;
								stream2.Position = 0;
								for (; ((stream1.Position != stream1.Length) 
											&& (stream1.ReadByte() == stream2.ReadByte())); )
								{
									;
								}
								if ((stream1.Position == stream1.Length))
								{
									return type;
								}
							}
						}
					}
					finally
					{
						if ((stream1 != null))
						{
							stream1.Close();
						}
						if ((stream2 != null))
						{
							stream2.Close();
						}
					}
				}
				xs.Add(dsSchema);
				return type;
			}
			#endregion
		}

		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class RelationshipsRow : DataRow
		{
			#region Private Declarations
			private RelationshipsDataTable tableRelationships;
			#endregion
			#region Overrides

			[DebuggerNonUserCode()]
			internal RelationshipsRow(DataRowBuilder rb) : base(rb)
			{
				this.tableRelationships = ((RelationshipsDataTable)(this.Table));
			}
			#endregion

			#region Properties
			[DebuggerNonUserCode()]
			public int RelationshipId
			{
				get
				{
					return ((int)(this[this.tableRelationships.RelationshipIdColumn]));
				}
				set
				{
					this[this.tableRelationships.RelationshipIdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public string Relationship
			{
				get
				{
					return ((string)(this[this.tableRelationships.RelationshipColumn]));
				}
				set
				{
					this[this.tableRelationships.RelationshipColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public string RelationshipI
			{
				get
				{
					return ((string)(this[this.tableRelationships.RelationshipIColumn]));
				}
				set
				{
					this[this.tableRelationships.RelationshipIColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public int Sort
			{
				get
				{
					return ((int)(this[this.tableRelationships.SortColumn]));
				}
				set
				{
					this[this.tableRelationships.SortColumn] = value;
				}
			}
			#endregion
		}

		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DisplayRelationshipsRow : DataRow
		{
			#region Private Declarations
			private DisplayRelationshipsDataTable tableDisplayRelationships;
			#endregion
			#region Overrides

			[DebuggerNonUserCode()]
			internal DisplayRelationshipsRow(DataRowBuilder rb) : base(rb)
			{
				this.tableDisplayRelationships = ((DisplayRelationshipsDataTable)(this.Table));
			}
			#endregion

			#region Properties

			[DebuggerNonUserCode()]
			public int RelationshipId
			{
				get
				{
					try
					{
						return ((int)(this[this.tableDisplayRelationships.RelationshipIdColumn]));
					}
					catch (System.InvalidCastException e)
					{
						throw new StrongTypingException("The value for column \'RelationshipId\' in table \'DisplayRelationships\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableDisplayRelationships.RelationshipIdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public string Relationship
			{
				get
				{
					try
					{
						return ((string)(this[this.tableDisplayRelationships.RelationshipColumn]));
					}
					catch (System.InvalidCastException e)
					{
						throw new StrongTypingException("The value for column \'Relationship\' in table \'DisplayRelationships\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableDisplayRelationships.RelationshipColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public int Reverse
			{
				get
				{
					try
					{
						return ((int)(this[this.tableDisplayRelationships.ReverseColumn]));
					}
					catch (System.InvalidCastException e)
					{
						throw new StrongTypingException("The value for column \'Reverse\' in table \'DisplayRelationships\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableDisplayRelationships.ReverseColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public int Sort
			{
				get
				{
					try
					{
						return ((int)(this[this.tableDisplayRelationships.SortColumn]));
					}
					catch (System.InvalidCastException e)
					{
						throw new StrongTypingException("The value for column \'Sort\' in table \'DisplayRelationships\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableDisplayRelationships.SortColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			public int Id
			{
				get
				{
					try
					{
						return ((int)(this[this.tableDisplayRelationships.IdColumn]));
					}
					catch (System.InvalidCastException e)
					{
						throw new StrongTypingException("The value for column \'Id\' in table \'DisplayRelationships\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableDisplayRelationships.IdColumn] = value;
				}
			}
			#endregion

			#region Public and Internal Methods
			[DebuggerNonUserCode()]
			public bool IsRelationshipIdNull()
			{
				return this.IsNull(this.tableDisplayRelationships.RelationshipIdColumn);
			}

			[DebuggerNonUserCode()]
			public void SetRelationshipIdNull()
			{
				this[this.tableDisplayRelationships.RelationshipIdColumn] = System.Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			public bool IsRelationshipNull()
			{
				return this.IsNull(this.tableDisplayRelationships.RelationshipColumn);
			}

			[DebuggerNonUserCode()]
			public void SetRelationshipNull()
			{
				this[this.tableDisplayRelationships.RelationshipColumn] = System.Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			public bool IsReverseNull()
			{
				return this.IsNull(this.tableDisplayRelationships.ReverseColumn);
			}

			[DebuggerNonUserCode()]
			public void SetReverseNull()
			{
				this[this.tableDisplayRelationships.ReverseColumn] = System.Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			public bool IsSortNull()
			{
				return this.IsNull(this.tableDisplayRelationships.SortColumn);
			}

			[DebuggerNonUserCode()]
			public void SetSortNull()
			{
				this[this.tableDisplayRelationships.SortColumn] = System.Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			public bool IsIdNull()
			{
				return this.IsNull(this.tableDisplayRelationships.IdColumn);
			}

			[DebuggerNonUserCode()]
			public void SetIdNull()
			{
				this[this.tableDisplayRelationships.IdColumn] = System.Convert.DBNull;
			}
			#endregion
		}

		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class RelationshipsRowChangeEvent : EventArgs
		{
			#region Private Declarations
			private RelationshipsRow eventRow;
			private DataRowAction eventAction;
			#endregion

			#region Public Methods

			[DebuggerNonUserCode()]
			public RelationshipsRowChangeEvent(RelationshipsRow row, DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
			#endregion

			#region Properties

			[DebuggerNonUserCode()]
			public RelationshipsRow Row
			{
				get
				{
					return this.eventRow;
				}
			}

			[DebuggerNonUserCode()]
			public DataRowAction Action
			{
				get
				{
					return this.eventAction;
				}
			}
			#endregion
		}

		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DisplayRelationshipsRowChangeEvent : EventArgs
		{
			#region Private Declarations
			private DisplayRelationshipsRow eventRow;
			private DataRowAction eventAction;
			#endregion
			#region Public Methods

			[DebuggerNonUserCode()]
			public DisplayRelationshipsRowChangeEvent(DisplayRelationshipsRow row, DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
			#endregion

			#region Properties

			[DebuggerNonUserCode()]
			public DisplayRelationshipsRow Row
			{
				get
				{
					return this.eventRow;
				}
			}

			[DebuggerNonUserCode()]
			public DataRowAction Action
			{
				get
				{
					return this.eventAction;
				}
			}
			#endregion
		}
		#endregion
	}
}
#pragma warning restore 1591
