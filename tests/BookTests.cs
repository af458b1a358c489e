/*
 * Uses xUnit facts to check the book typed data set: 编号 keys given out from 0, lookup by key, null
 * checks and clearing for each column, typed change events, a typed clone, and XML and binary
 * round trips. Filled builds the shared two-row start, and AssertFoundAgain checks a round-tripped
 * copy.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using 个人图书管理;

public class BookTests
{
    private static DataSet1 Filled()
    {
        var set = new DataSet1();
        set.books.AddbooksRow("Lu Xun", "Call to Arms", "978-7-02", "PPH", "20.00", "A1");
        set.books.AddbooksRow("Ba Jin", "Family", "978-7-03", "PPH", "25.00", "B2");
        return set;
    }

    /// <summary>
    /// Expects keys 0 and 1 because AddbooksRow takes no 编号 and Filled's rows are numbered from 0.
    /// The lookups also show that the key survived the trip.
    /// </summary>
    private static void AssertFoundAgain(DataSet1 back)
    {
        Assert.Equal(2, back.books.Count);
        Assert.Equal("Call to Arms", back.books.FindBy编号(0).BookName);
        Assert.Equal("Ba Jin", back.books.FindBy编号(1).Author);
    }

    [Fact]
    public void KeepsBookRecordsNumbered()
    {
        var table = Filled().books;
        var row = table.NewbooksRow();
        row.BookName = "Rickshaw Boy";
        table.AddbooksRow(row);

        Assert.Equal(3, table.Count);
        Assert.Equal("A1", table[0].SheftName);
        // The NewbooksRow row sets only BookName, yet it still gets the next number, 2, after the
        // 0 and 1 taken by Filled.
        Assert.Equal(new[] { 0, 1, 2 }, table.Cast<DataSet1.booksRow>().Select(r => r.编号));
        table[1].Price = "30.00";
        Assert.Equal("30.00", table[1].Price);
        table.RemovebooksRow(table[0]);
        // Removing index 0 shifts the remaining rows down in their original order.
        Assert.Equal(new[] { "Family", "Rickshaw Boy" }, table.Cast<DataSet1.booksRow>().Select(r => r.BookName));
    }

    [Fact]
    public void FindsBooksByNumber()
    {
        var table = Filled().books;

        Assert.Equal("Family", table.FindBy编号(1).BookName);
        // A key with no row gives null, not an exception.
        Assert.Null(table.FindBy编号(7));

        var taken = table.NewbooksRow();
        taken.编号 = 1;
        // Key 1 already belongs to Family, so the unique key rejects this row and the count stays
        // at 2.
        Assert.Throws<ConstraintException>(() => table.AddbooksRow(taken));
        Assert.Equal(2, table.Count);
    }

    [Fact]
    public void EmptyFieldsAreReportedAndCleared()
    {
        var table = new DataSet1().books;
        var empty = table.NewbooksRow();
        table.AddbooksRow(empty);
        Assert.True(empty.IsAuthorNull() && empty.IsBookNameNull() && empty.IsISBNNull()
            && empty.IsPressNull() && empty.IsPriceNull() && empty.IsSheftNameNull());
        // A column that was never set holds DBNull, and its typed getter throws instead of
        // returning null. The test pins the exact message.
        var error = Assert.Throws<StrongTypingException>(() => empty.Author);
        Assert.Equal("无法获取值，因为它是 DBNull。", error.Message);

        var row = table.AddbooksRow("Lu Xun", "Call to Arms", "978-7-02", "PPH", "20.00", "A1");
        Assert.False(row.IsAuthorNull() || row.IsBookNameNull() || row.IsISBNNull()
            || row.IsPressNull() || row.IsPriceNull() || row.IsSheftNameNull());
        // Each SetXNull call clears only its own column, so all six calls are needed before the
        // combined check can pass.
        row.SetAuthorNull();
        row.SetBookNameNull();
        row.SetISBNNull();
        row.SetPressNull();
        row.SetPriceNull();
        row.SetSheftNameNull();
        Assert.True(row.IsAuthorNull() && row.IsBookNameNull() && row.IsISBNNull()
            && row.IsPressNull() && row.IsPriceNull() && row.IsSheftNameNull());
    }

    [Fact]
    public void RaisesTypedChangeEvents()
    {
        var table = new DataSet1().books;
        var seen = new List<string>();
        var rows = new List<DataSet1.booksRow>();
        void Record(string name, DataSet1.booksRowChangeEvent e)
        {
            seen.Add($"{name} {e.Action}");
            rows.Add(e.Row);
        }
        table.booksRowChanging += (s, e) => Record("Changing", e);
        table.booksRowChanged += (s, e) => Record("Changed", e);
        table.booksRowDeleting += (s, e) => Record("Deleting", e);
        table.booksRowDeleted += (s, e) => Record("Deleted", e);

        var row = table.AddbooksRow("Lu Xun", "Call to Arms", "978-7-02", "PPH", "20.00", "A1");
        table.RemovebooksRow(row);

        // Adding fires Changing then Changed with action Add. Removing fires Deleting then Deleted
        // with action Delete. Each event carries the same typed row.
        Assert.Equal(new[] { "Changing Add", "Changed Add", "Deleting Delete", "Deleted Delete" }, seen);
        Assert.All(rows, r => Assert.Same(row, r));
    }

    [Fact]
    public void CloneGivesATypedSetThatNumbersRows()
    {
        // Clone must return the typed DataSet1, not a plain DataSet, so that the books property
        // refers to the table named books.
        var copy = Assert.IsType<DataSet1>(new DataSet1().Clone());

        Assert.Same(copy.Tables["books"], copy.books);
        var row = copy.books.AddbooksRow("Lao She", "Rickshaw Boy", "978-7-04", "PPH", "18.00", "C3");
        Assert.Equal(0, row.编号);
        Assert.Same(row, copy.books.FindBy编号(0));
    }

    [Fact]
    public void XmlRoundTripKeepsRows()
    {
        AssertFoundAgain(RoundTrip.ThroughXml(Filled()));
    }

    [Fact]
    public void BinaryRoundTripKeepsRows()
    {
        AssertFoundAgain(RoundTrip.ThroughBinary(Filled()));
    }
}
