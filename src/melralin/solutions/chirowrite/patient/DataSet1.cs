/*
 * Keeps patient records in memory in a DataSet with one table, "patients", whose rows expose five
 * typed columns through properties. DataSet1 builds or rebuilds that table, and InitVars caches
 * the table and then its columns, which the row properties use for every read and write. Binary
 * deserialization and XML reading both load the content into a plain DataSet first, add an empty
 * typed table under the same name, merge the content into it, and then call InitVars. The table
 * overrides the four row events to also raise typed events that carry a patientsRow. Cached
 * references go stale after clone, deserialization or table removal, so each of those paths calls
 * InitVars.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace melralin.solutions.chirowrite.patient
{
    /// <summary>
    /// Typed DataSet whose only table is patients; callers reach it through the patients property
    /// rather than by looking the table up by name.
    /// </summary>
    [Serializable, System.Diagnostics.DebuggerStepThrough, DesignerCategory("code"), ToolboxItem(true)]
    public class DataSet1 : DataSet
    {
        /// <summary>
        /// Cached typed table; becomes null once no table named patients is present and InitVars
        /// has run again.
        /// </summary>
        private patientsDataTable tablepatients;

        /// <summary>
        /// InitClass builds the default schema first, so the table already exists before the
        /// removal handler is attached.
        /// </summary>
        public DataSet1()
        {
            InitClass();
            // One handler serves both collections, and it only acts on Remove.
            var schemaChanged = new System.ComponentModel.CollectionChangeEventHandler(SchemaChanged);
            Tables.CollectionChanged += schemaChanged;
            Relations.CollectionChanged += schemaChanged;
        }

        /// <summary>
        /// Deserialization path: if the payload carries a schema string, the schema is rebuilt from
        /// it; otherwise the default schema from InitClass is used, and in both cases
        /// GetSerializationData then loads the data.
        /// </summary>
        protected DataSet1(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            string schemaXml = (string)info.GetValue("XmlSchema", typeof(string));
            if (schemaXml != null) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(schemaXml)));
                // The typed table is added before Merge so that Merge matches it by name and fills
                // it, instead of adding an untyped table called patients; MissingSchemaAction.Add
                // lets the merge bring in columns and any other tables.
                if (ds.Tables["patients"] != null) {
                    // The copy constructor copies only table-level settings and adds no columns,
                    // so the five columns only appear once Merge runs.
                    this.Tables.Add(new patientsDataTable(ds.Tables["patients"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                // This must follow Merge: until then the typed table has no columns, and the
                // column fields would be looked up as null.
                this.InitVars();
            } else {
                this.InitClass();
            }
            // Row data is loaded only after the schema and cached references are in place.
            this.GetSerializationData(info, context);
            var schemaChanged = new System.ComponentModel.CollectionChangeEventHandler(SchemaChanged);
            Tables.CollectionChanged += schemaChanged;
            Relations.CollectionChanged += schemaChanged;
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public patientsDataTable patients {
            get {
                return this.tablepatients;
            }
        }

        /// <summary>
        /// The copy is rebound with InitVars so its cached table and column references point at its
        /// own table and not at this instance's.
        /// </summary>
        public override DataSet Clone()
        {
            DataSet1 cln = (DataSet1)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returning false here and for Relations keeps these collections from being written out
        /// where ShouldSerialize methods are honored, because the typed class recreates them
        /// itself.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Reset drops every table, including the one InitClass added, so the typed table is
        /// rebuilt from the reader's content in the same order as the deserialization constructor;
        /// if the XML has no patients table, the cached field ends up null.
        /// </summary>
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader)
        {
            this.Reset();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            if (ds.Tables["patients"] != null) {
                this.Tables.Add(new patientsDataTable(ds.Tables["patients"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        /// <summary>
        /// The schema is written into memory and then parsed back into an XmlSchema object.
        /// </summary>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream to the start; without this the reader would begin at the end of
            // what was just written and find no schema.
            stream.Position = 0L;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// The cast requires any table named patients to be a patientsDataTable; a plain DataTable
        /// under that name would make it throw InvalidCastException.
        /// </summary>
        internal void InitVars()
        {
            this.tablepatients = (patientsDataTable)this.Tables["patients"];
            if (this.tablepatients != null) {
                this.tablepatients.InitVars();
            }
        }

        /// <summary>
        /// Default schema, used when nothing is deserialized; case-insensitive comparisons and
        /// constraints enforced.
        /// </summary>
        private void InitClass()
        {
            this.DataSetName = "DataSet1";
            this.Prefix = "";
            this.Namespace = "http://www.tempuri.org/DataSet1.xsd";
            this.Locale = new System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tablepatients = new patientsDataTable();
            this.Tables.Add(this.tablepatients);
        }

        private bool ShouldSerializepatients()
        {
            return false;
        }

        /// <summary>
        /// Only removals need handling, because every path that adds the typed table calls InitVars
        /// itself; after a removal, InitVars resets the cached table to whatever remains under the
        /// name patients, or to null.
        /// </summary>
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (e.Action == System.ComponentModel.CollectionChangeAction.Remove) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Typed table for patient rows; its column fields are set either by InitClass, for a fresh
        /// table, or by InitVars, for a table whose columns came from elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public class patientsDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Backing delegates for the four typed events; each is null until a handler
            /// subscribes, and the matching On... override invokes it.
            /// </summary>
            private patientsRowChangeEventHandler patientsRowDeletedEvent;

            private patientsRowChangeEventHandler patientsRowChangingEvent;

            private patientsRowChangeEventHandler patientsRowChangedEvent;

            private patientsRowChangeEventHandler patientsRowDeletingEvent;

            /// <summary>
            /// Column references used by every patientsRow accessor; they stay null until InitClass
            /// or InitVars assigns them.
            /// </summary>
            private DataColumn columnpatient_id;

            private DataColumn columnfirst_name;

            private DataColumn columnkast_name;

            private DataColumn columnssn;

            private DataColumn columnaddress_1;

            public event patientsRowChangeEventHandler patientsRowChanged {
                // Synchronized accessors lock on the table instance, so concurrent subscribers
                // cannot overwrite each other's Combine results.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add {
                    this.patientsRowChangedEvent = (patientsRowChangeEventHandler)System.Delegate.Combine(this.patientsRowChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove {
                    this.patientsRowChangedEvent = (patientsRowChangeEventHandler)System.Delegate.Remove(this.patientsRowChangedEvent, value);
                }
            }

            public event patientsRowChangeEventHandler patientsRowDeleting {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add {
                    this.patientsRowDeletingEvent = (patientsRowChangeEventHandler)System.Delegate.Combine(this.patientsRowDeletingEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove {
                    this.patientsRowDeletingEvent = (patientsRowChangeEventHandler)System.Delegate.Remove(this.patientsRowDeletingEvent, value);
                }
            }

            public event patientsRowChangeEventHandler patientsRowChanging {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add {
                    this.patientsRowChangingEvent = (patientsRowChangeEventHandler)System.Delegate.Combine(this.patientsRowChangingEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove {
                    this.patientsRowChangingEvent = (patientsRowChangeEventHandler)System.Delegate.Remove(this.patientsRowChangingEvent, value);
                }
            }

            public event patientsRowChangeEventHandler patientsRowDeleted {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add {
                    this.patientsRowDeletedEvent = (patientsRowChangeEventHandler)System.Delegate.Combine(this.patientsRowDeletedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove {
                    this.patientsRowDeletedEvent = (patientsRowChangeEventHandler)System.Delegate.Remove(this.patientsRowDeletedEvent, value);
                }
            }

            /// <summary>
            /// Builds a table named patients with all five columns; CreateInstance and
            /// DataSet1.InitClass both use it.
            /// </summary>
            internal patientsDataTable() : base("patients")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies Locale, Namespace and CaseSensitive only when they differ from the source's
            /// DataSet, so equal settings are left to be inherited from whichever DataSet this
            /// table joins; table.DataSet must be non-null.
            /// </summary>
            internal patientsDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names with a binary string comparison, e.g. en-US
                // against en-US counts as equal and is not copied.
                if (Operators.CompareString(table.Locale.ToString(), table.DataSet.Locale.ToString(), false) != 0) {
                    this.Locale = table.Locale;
                }
                if (Operators.CompareString(table.Namespace, table.DataSet.Namespace, false) != 0) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal DataColumn patient_idColumn {
                get {
                    return this.columnpatient_id;
                }
            }

            internal DataColumn first_nameColumn {
                get {
                    return this.columnfirst_name;
                }
            }

            internal DataColumn kast_nameColumn {
                get {
                    return this.columnkast_name;
                }
            }

            internal DataColumn ssnColumn {
                get {
                    return this.columnssn;
                }
            }

            internal DataColumn address_1Column {
                get {
                    return this.columnaddress_1;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder only creates patientsRow instances; an
            /// index outside the row range throws from Rows.
            /// </summary>
            public patientsRow this[int index] {
                get {
                    return (patientsRow)this.Rows[index];
                }
            }

            public void AddpatientsRow(patientsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Values are assigned positionally, so their order must match the column order set in
            /// InitClass: patient_id, first_name, kast_name, ssn, address_1.
            /// </summary>
            public patientsRow AddpatientsRow(int patient_id, string first_name, string kast_name, string ssn, string address_1)
            {
                patientsRow rowpatientsRow = (patientsRow)this.NewRow();
                rowpatientsRow.ItemArray = new object[] {
                    patient_id,
                    first_name,
                    kast_name,
                    ssn,
                    address_1
                };
                this.Rows.Add(rowpatientsRow);
                return rowpatientsRow;
            }

            /// <summary>
            /// Enumerates Rows, so each item is a patientsRow typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// InitVars rebinds the column fields by name to the columns the clone actually holds,
            /// so the clone's rows do not use this table's columns.
            /// </summary>
            public override DataTable Clone()
            {
                patientsDataTable cln = (patientsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Base operations that construct a new table, such as Clone, get the typed subclass
            /// through this override.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new patientsDataTable();
            }

            /// <summary>
            /// Looks up columns by name; a missing column leaves its field null, and the matching
            /// row property then fails when it is used.
            /// </summary>
            internal void InitVars()
            {
                this.columnpatient_id = base.Columns["patient_id"];
                this.columnfirst_name = base.Columns["first_name"];
                this.columnkast_name = base.Columns["kast_name"];
                this.columnssn = base.Columns["ssn"];
                this.columnaddress_1 = base.Columns["address_1"];
            }

            /// <summary>
            /// Column order here is what the positional ItemArray in AddpatientsRow relies on;
            /// patient_id, first_name and kast_name reject DBNull, while ssn and address_1 accept
            /// it, hence the Is...Null and Set...Null helpers on the row.
            /// </summary>
            private void InitClass()
            {
                this.columnpatient_id = new DataColumn("patient_id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnpatient_id);
                this.columnfirst_name = new DataColumn("first_name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfirst_name);
                this.columnkast_name = new DataColumn("kast_name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnkast_name);
                this.columnssn = new DataColumn("ssn", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnssn);
                this.columnaddress_1 = new DataColumn("address_1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnaddress_1);
                this.columnpatient_id.AllowDBNull = false;
                this.columnfirst_name.AllowDBNull = false;
                this.columnkast_name.AllowDBNull = false;
            }

            /// <summary>
            /// The returned row is detached and only joins the table once it is passed to
            /// AddpatientsRow.
            /// </summary>
            public patientsRow NewpatientsRow()
            {
                return (patientsRow)this.NewRow();
            }

            /// <summary>
            /// Every row this table creates is a patientsRow, which makes the row casts in the
            /// indexer and the event overrides valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new patientsRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(patientsRow);
            }

            /// <summary>
            /// Base handlers run first; the typed event is then raised with the same action, e.g.
            /// Add or Change.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.patientsRowChangedEvent != null) {
                    this.patientsRowChangedEvent(this, new patientsRowChangeEvent((patientsRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised before the change is applied, so a handler that throws here stops the change.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.patientsRowChangingEvent != null) {
                    this.patientsRowChangingEvent(this, new patientsRowChangeEvent((patientsRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised after the row is marked deleted; the row's current values can no longer be
            /// read at that point.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.patientsRowDeletedEvent != null) {
                    this.patientsRowDeletedEvent(this, new patientsRowChangeEvent((patientsRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised before deletion, while the row's values are still readable.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.patientsRowDeletingEvent != null) {
                    this.patientsRowDeletingEvent(this, new patientsRowChangeEvent((patientsRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out entirely instead of marking it Deleted, so no deletion
            /// is left to be sent back to a data source.
            /// </summary>
            public void RemovepatientsRow(patientsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public class patientsRow : DataRow
        {
            private patientsDataTable tablepatients;

            internal patientsRow(DataRowBuilder rb) : base(rb)
            {
                // Valid only because patientsDataTable.NewRowFromBuilder is what constructs these
                // rows.
                this.tablepatients = (patientsDataTable)this.Table;
            }

            /// <summary>
            /// patient_id, first_name and kast_name reject DBNull, so their getters do not wrap
            /// conversion failures.
            /// </summary>
            public int patient_id {
                get {
                    return Conversions.ToInteger(this[this.tablepatients.patient_idColumn]);
                }
                set {
                    this[this.tablepatients.patient_idColumn] = value;
                }
            }

            public string first_name {
                get {
                    return Conversions.ToString(this[this.tablepatients.first_nameColumn]);
                }
                set {
                    this[this.tablepatients.first_nameColumn] = value;
                }
            }

            public string kast_name {
                get {
                    return Conversions.ToString(this[this.tablepatients.kast_nameColumn]);
                }
                set {
                    this[this.tablepatients.kast_nameColumn] = value;
                }
            }

            /// <summary>
            /// ssn can hold DBNull; converting it throws InvalidCastException, which is rethrown as
            /// StrongTypingException, so callers should check IsssnNull first.
            /// </summary>
            public string ssn {
                get {
                    try {
                        return Conversions.ToString(this[this.tablepatients.ssnColumn]);
                    } catch (System.InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablepatients.ssnColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull handling as ssn; check Isaddress_1Null before reading.
            /// </summary>
            public string address_1 {
                get {
                    try {
                        return Conversions.ToString(this[this.tablepatients.address_1Column]);
                    } catch (System.InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablepatients.address_1Column] = value;
                }
            }

            /// <summary>
            /// Checks the cell's current version for DBNull, the state that makes the ssn getter
            /// throw.
            /// </summary>
            public bool IsssnNull()
            {
                return this.IsNull(this.tablepatients.ssnColumn);
            }

            /// <summary>
            /// Assigning DBNull is how the optional ssn cell is cleared.
            /// </summary>
            public void SetssnNull()
            {
                this[this.tablepatients.ssnColumn] = System.Convert.DBNull;
            }

            public bool Isaddress_1Null()
            {
                return this.IsNull(this.tablepatients.address_1Column);
            }

            /// <summary>
            /// Clears the optional address_1 cell by assigning DBNull.
            /// </summary>
            public void Setaddress_1Null()
            {
                this[this.tablepatients.address_1Column] = System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event data for the typed row events: the affected row and the DataRowAction taken from
        /// the underlying DataRowChangeEventArgs.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public class patientsRowChangeEvent : System.EventArgs
        {
            private patientsRow eventRow;

            private DataRowAction eventAction;

            public patientsRowChangeEvent(patientsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public patientsRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        /// <summary>
        /// Handler signature for all four typed row events; sender is the patientsDataTable that
        /// raised the event.
        /// </summary>
        public delegate void patientsRowChangeEventHandler(object sender, patientsRowChangeEvent e);
    }
}
