using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace 个人图书管理
{
  [Serializable]
  [ToolboxItem(true)]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  public class DataSet1 : DataSet
  {
    private DataSet1.booksDataTable tablebooks;

    public DataSet1()
    {
      this.InitClass();
      CollectionChangeEventHandler changeEventHandler = new CollectionChangeEventHandler(this.SchemaChanged);
      this.Tables.CollectionChanged += changeEventHandler;
      this.Relations.CollectionChanged += changeEventHandler;
    }

    protected DataSet1(SerializationInfo info, StreamingContext context)
    {
      string schemaXml = StringType.FromObject(info.GetValue("XmlSchema", typeof (string)));
      if (schemaXml != null)
      {
        DataSet dataSet = new DataSet();
        dataSet.ReadXmlSchema(new XmlTextReader(new StringReader(schemaXml)) { XmlResolver = null });
        if (dataSet.Tables["books"] != null)
          this.Tables.Add(new DataSet1.booksDataTable(dataSet.Tables["books"]));
        this.DataSetName = dataSet.DataSetName;
        this.Prefix = dataSet.Prefix;
        this.Namespace = dataSet.Namespace;
        this.Locale = dataSet.Locale;
        this.CaseSensitive = dataSet.CaseSensitive;
        this.EnforceConstraints = dataSet.EnforceConstraints;
        this.Merge(dataSet, false, MissingSchemaAction.Add);
        this.InitVars();
      }
      else
        this.InitClass();
      this.GetSerializationData(info, context);
      CollectionChangeEventHandler changeEventHandler = new CollectionChangeEventHandler(this.SchemaChanged);
      this.Tables.CollectionChanged += changeEventHandler;
      this.Relations.CollectionChanged += changeEventHandler;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(false)]
    public DataSet1.booksDataTable books
    {
      get
      {
        return this.tablebooks;
      }
    }

    public override DataSet Clone()
    {
      DataSet1 dataSet1 = (DataSet1) base.Clone();
      dataSet1.InitVars();
      return dataSet1;
    }

    protected override bool ShouldSerializeTables()
    {
      return false;
    }

    protected override bool ShouldSerializeRelations()
    {
      return false;
    }

    protected override void ReadXmlSerializable(XmlReader reader)
    {
      this.Reset();
      DataSet dataSet = new DataSet();
      dataSet.ReadXml(reader);
      if (dataSet.Tables["books"] != null)
        this.Tables.Add(new DataSet1.booksDataTable(dataSet.Tables["books"]));
      this.DataSetName = dataSet.DataSetName;
      this.Prefix = dataSet.Prefix;
      this.Namespace = dataSet.Namespace;
      this.Locale = dataSet.Locale;
      this.CaseSensitive = dataSet.CaseSensitive;
      this.EnforceConstraints = dataSet.EnforceConstraints;
      this.Merge(dataSet, false, MissingSchemaAction.Add);
      this.InitVars();
    }

    protected override XmlSchema GetSchemaSerializable()
    {
      MemoryStream memoryStream = new MemoryStream();
      this.WriteXmlSchema(new XmlTextWriter(memoryStream, null));
      memoryStream.Position = 0L;
      return XmlSchema.Read(new XmlTextReader(memoryStream), null);
    }

    internal void InitVars()
    {
      this.tablebooks = (DataSet1.booksDataTable) this.Tables["books"];
      if (this.tablebooks == null)
        return;
      this.tablebooks.InitVars();
    }

    private void InitClass()
    {
      this.DataSetName = "DataSet1";
      this.Prefix = "";
      this.Namespace = "http://www.tempuri.org/DataSet1.xsd";
      this.Locale = new CultureInfo("zh-CN");
      this.CaseSensitive = false;
      this.EnforceConstraints = true;
      this.tablebooks = new DataSet1.booksDataTable();
      this.Tables.Add(this.tablebooks);
    }

    private bool ShouldSerializebooks()
    {
      return false;
    }

    private void SchemaChanged(object sender, CollectionChangeEventArgs e)
    {
      if (e.Action != CollectionChangeAction.Remove)
        return;
      this.InitVars();
    }

    [DebuggerStepThrough]
    public class booksDataTable : DataTable, IEnumerable
    {
      private DataColumn columnAuthor;
      private DataColumn columnBookName;
      private DataColumn columnISBN;
      private DataColumn columnPress;
      private DataColumn columnPrice;
      private DataColumn columnSheftName;
      private DataColumn column编号;

      public event DataSet1.booksRowChangeEventHandler booksRowChanged;

      public event DataSet1.booksRowChangeEventHandler booksRowChanging;

      public event DataSet1.booksRowChangeEventHandler booksRowDeleted;

      public event DataSet1.booksRowChangeEventHandler booksRowDeleting;

      internal booksDataTable()
        : base("books")
      {
        this.InitClass();
      }

      internal booksDataTable(DataTable table)
        : base(table.TableName)
      {
        if (table.CaseSensitive != table.DataSet.CaseSensitive)
          this.CaseSensitive = table.CaseSensitive;
        if (StringType.StrCmp(table.Locale.ToString(), table.DataSet.Locale.ToString(), false) != 0)
          this.Locale = table.Locale;
        if (StringType.StrCmp(table.Namespace, table.DataSet.Namespace, false) != 0)
          this.Namespace = table.Namespace;
        this.Prefix = table.Prefix;
        this.MinimumCapacity = table.MinimumCapacity;
        this.DisplayExpression = table.DisplayExpression;
      }

      [Browsable(false)]
      public int Count
      {
        get
        {
          return this.Rows.Count;
        }
      }

      internal DataColumn AuthorColumn
      {
        get
        {
          return this.columnAuthor;
        }
      }

      internal DataColumn BookNameColumn
      {
        get
        {
          return this.columnBookName;
        }
      }

      internal DataColumn ISBNColumn
      {
        get
        {
          return this.columnISBN;
        }
      }

      internal DataColumn PressColumn
      {
        get
        {
          return this.columnPress;
        }
      }

      internal DataColumn PriceColumn
      {
        get
        {
          return this.columnPrice;
        }
      }

      internal DataColumn SheftNameColumn
      {
        get
        {
          return this.columnSheftName;
        }
      }

      internal DataColumn 编号Column
      {
        get
        {
          return this.column编号;
        }
      }

      public DataSet1.booksRow this[int index]
      {
        get
        {
          return (DataSet1.booksRow) this.Rows[index];
        }
      }

      public void AddbooksRow(DataSet1.booksRow row)
      {
        this.Rows.Add(row);
      }

      public DataSet1.booksRow AddbooksRow(
        string Author,
        string BookName,
        string ISBN,
        string Press,
        string Price,
        string SheftName)
      {
        DataSet1.booksRow row = (DataSet1.booksRow) this.NewRow();
        row.ItemArray = new object[7]{Author, BookName, ISBN, Press, Price, SheftName, null};
        this.Rows.Add(row);
        return row;
      }

      public DataSet1.booksRow FindBy编号(int 编号)
      {
        return (DataSet1.booksRow) this.Rows.Find(new object[1]
        {
          编号
        });
      }

      public IEnumerator GetEnumerator()
      {
        return this.Rows.GetEnumerator();
      }

      public override DataTable Clone()
      {
        DataSet1.booksDataTable booksDataTable = (DataSet1.booksDataTable) base.Clone();
        booksDataTable.InitVars();
        return booksDataTable;
      }

      protected override DataTable CreateInstance()
      {
        return new DataSet1.booksDataTable();
      }

      internal void InitVars()
      {
        this.columnAuthor = this.Columns["Author"];
        this.columnBookName = this.Columns["BookName"];
        this.columnISBN = this.Columns["ISBN"];
        this.columnPress = this.Columns["Press"];
        this.columnPrice = this.Columns["Price"];
        this.columnSheftName = this.Columns["SheftName"];
        this.column编号 = this.Columns["编号"];
      }

      private void InitClass()
      {
        this.columnAuthor = new DataColumn("Author", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnAuthor);
        this.columnBookName = new DataColumn("BookName", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnBookName);
        this.columnISBN = new DataColumn("ISBN", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnISBN);
        this.columnPress = new DataColumn("Press", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnPress);
        this.columnPrice = new DataColumn("Price", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnPrice);
        this.columnSheftName = new DataColumn("SheftName", typeof (string), null, MappingType.Element);
        this.Columns.Add(this.columnSheftName);
        this.column编号 = new DataColumn("编号", typeof (int), null, MappingType.Element);
        this.Columns.Add(this.column编号);
        this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
        {
          this.column编号
        }, true));
        this.column编号.AutoIncrement = true;
        this.column编号.AllowDBNull = false;
        this.column编号.Unique = true;
      }

      public DataSet1.booksRow NewbooksRow()
      {
        return (DataSet1.booksRow) this.NewRow();
      }

      protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
      {
        return new DataSet1.booksRow(builder);
      }

      protected override Type GetRowType()
      {
        return typeof (DataSet1.booksRow);
      }

      protected override void OnRowChanged(DataRowChangeEventArgs e)
      {
        base.OnRowChanged(e);
        if (this.booksRowChanged == null)
          return;
        this.booksRowChanged(this, new DataSet1.booksRowChangeEvent((DataSet1.booksRow) e.Row, e.Action));
      }

      protected override void OnRowChanging(DataRowChangeEventArgs e)
      {
        base.OnRowChanging(e);
        if (this.booksRowChanging == null)
          return;
        this.booksRowChanging(this, new DataSet1.booksRowChangeEvent((DataSet1.booksRow) e.Row, e.Action));
      }

      protected override void OnRowDeleted(DataRowChangeEventArgs e)
      {
        base.OnRowDeleted(e);
        if (this.booksRowDeleted == null)
          return;
        this.booksRowDeleted(this, new DataSet1.booksRowChangeEvent((DataSet1.booksRow) e.Row, e.Action));
      }

      protected override void OnRowDeleting(DataRowChangeEventArgs e)
      {
        base.OnRowDeleting(e);
        if (this.booksRowDeleting == null)
          return;
        this.booksRowDeleting(this, new DataSet1.booksRowChangeEvent((DataSet1.booksRow) e.Row, e.Action));
      }

      public void RemovebooksRow(DataSet1.booksRow row)
      {
        this.Rows.Remove(row);
      }
    }

    [DebuggerStepThrough]
    public class booksRow : DataRow
    {
      private DataSet1.booksDataTable tablebooks;

      internal booksRow(DataRowBuilder rb)
        : base(rb)
      {
        this.tablebooks = (DataSet1.booksDataTable) this.Table;
      }

      public string Author
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.AuthorColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.AuthorColumn] = value;
        }
      }

      public string BookName
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.BookNameColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.BookNameColumn] = value;
        }
      }

      public string ISBN
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.ISBNColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.ISBNColumn] = value;
        }
      }

      public string Press
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.PressColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.PressColumn] = value;
        }
      }

      public string Price
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.PriceColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.PriceColumn] = value;
        }
      }

      public string SheftName
      {
        get
        {
          try
          {
            return StringType.FromObject(this[this.tablebooks.SheftNameColumn]);
          }
          catch (InvalidCastException ex)
          {
            throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
          }
        }

        set
        {
          this[this.tablebooks.SheftNameColumn] = value;
        }
      }

      public int 编号
      {
        get
        {
          return IntegerType.FromObject(this[this.tablebooks.编号Column]);
        }
        set
        {
          this[this.tablebooks.编号Column] = value;
        }
      }

      public bool IsAuthorNull()
      {
        return this.IsNull(this.tablebooks.AuthorColumn);
      }

      public void SetAuthorNull()
      {
        this[this.tablebooks.AuthorColumn] = Convert.DBNull;
      }

      public bool IsBookNameNull()
      {
        return this.IsNull(this.tablebooks.BookNameColumn);
      }

      public void SetBookNameNull()
      {
        this[this.tablebooks.BookNameColumn] = Convert.DBNull;
      }

      public bool IsISBNNull()
      {
        return this.IsNull(this.tablebooks.ISBNColumn);
      }

      public void SetISBNNull()
      {
        this[this.tablebooks.ISBNColumn] = Convert.DBNull;
      }

      public bool IsPressNull()
      {
        return this.IsNull(this.tablebooks.PressColumn);
      }

      public void SetPressNull()
      {
        this[this.tablebooks.PressColumn] = Convert.DBNull;
      }

      public bool IsPriceNull()
      {
        return this.IsNull(this.tablebooks.PriceColumn);
      }

      public void SetPriceNull()
      {
        this[this.tablebooks.PriceColumn] = Convert.DBNull;
      }

      public bool IsSheftNameNull()
      {
        return this.IsNull(this.tablebooks.SheftNameColumn);
      }

      public void SetSheftNameNull()
      {
        this[this.tablebooks.SheftNameColumn] = Convert.DBNull;
      }
    }

    [DebuggerStepThrough]
    public class booksRowChangeEvent : EventArgs
    {
      private DataSet1.booksRow eventRow;
      private DataRowAction eventAction;

      public booksRowChangeEvent(DataSet1.booksRow row, DataRowAction action)
      {
        this.eventRow = row;
        this.eventAction = action;
      }

      public DataSet1.booksRow Row
      {
        get
        {
          return this.eventRow;
        }
      }

      public DataRowAction Action
      {
        get
        {
          return this.eventAction;
        }
      }
    }

    public delegate void booksRowChangeEventHandler(
      object sender,
      DataSet1.booksRowChangeEvent e);
  }
}
