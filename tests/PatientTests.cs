/*
 * Uses xUnit facts to check the patient typed data set: adding, editing and removing rows,
 * rejecting a null first_name, null ssn and address_1, typed change events, an empty typed clone,
 * and XML and binary round trips. Filled and AssertSameRows give the round-trip facts their shared
 * start and their check.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melralin.solutions.chirowrite.patient;
using Xunit;

public class PatientTests
{
    private static DataSet1 Filled()
    {
        var set = new DataSet1();
        set.patients.AddpatientsRow(1, "Ann", "Lee", "123-45-6789", "1 Main St");
        set.patients.AddpatientsRow(2, "Bob", "Ray", null, null);
        return set;
    }

    private static void AssertSameRows(DataSet1 back)
    {
        // Checks order and values together. Bob's row was added with a null ssn, so the copy must
        // still report it as null.
        Assert.Equal(new[] { "Ann Lee", "Bob Ray" },
            back.patients.Cast<DataSet1.patientsRow>().Select(r => $"{r.first_name} {r.kast_name}"));
        Assert.Equal("123-45-6789", back.patients[0].ssn);
        Assert.True(back.patients[1].IsssnNull());
    }

    [Fact]
    public void KeepsPatientRecords()
    {
        var table = new DataSet1().patients;
        table.AddpatientsRow(1, "Ann", "Lee", "123-45-6789", "1 Main St");
        var row = table.NewpatientsRow();
        // Unlike the book key, patient_id is supplied by the caller. ssn and address_1 are left
        // unset here.
        row.patient_id = 2;
        row.first_name = "Bob";
        row.kast_name = "Ray";
        table.AddpatientsRow(row);

        Assert.Equal(2, table.Count);
        Assert.Equal("1 Main St", table[0].address_1);
        Assert.Equal(new[] { 1, 2 }, table.Cast<DataSet1.patientsRow>().Select(r => r.patient_id));
        table[1].first_name = "Rob";
        Assert.Equal("Rob", table[1].first_name);
        table.RemovepatientsRow(table[0]);
        Assert.Equal(2, Assert.Single(table.Cast<DataSet1.patientsRow>()).patient_id);

        // first_name rejects null, so this add throws, and the table still holds only Rob's row.
        Assert.Throws<NoNullAllowedException>(() => table.AddpatientsRow(3, null, "Kim", null, null));
        Assert.Equal(1, table.Count);
    }

    [Fact]
    public void EmptyFieldsAreReportedAndCleared()
    {
        var row = new DataSet1().patients.AddpatientsRow(1, "Ann", "Lee", null, null);
        Assert.True(row.IsssnNull());
        Assert.True(row.Isaddress_1Null());
        // Reading a null column through its typed getter throws, so IsssnNull and Isaddress_1Null
        // are the checks to use first.
        Assert.Throws<StrongTypingException>(() => row.ssn);
        Assert.Throws<StrongTypingException>(() => row.address_1);

        row.ssn = "123-45-6789";
        row.address_1 = "1 Main St";
        Assert.False(row.IsssnNull());
        row.SetssnNull();
        Assert.True(row.IsssnNull());
        // Clearing ssn leaves address_1 untouched.
        Assert.Equal("1 Main St", row.address_1);
        row.Setaddress_1Null();
        Assert.True(row.Isaddress_1Null());
    }

    [Fact]
    public void RaisesTypedChangeEvents()
    {
        var table = new DataSet1().patients;
        var seen = new List<string>();
        var rows = new List<DataSet1.patientsRow>();
        void Record(string name, DataSet1.patientsRowChangeEvent e)
        {
            seen.Add($"{name} {e.Action}");
            rows.Add(e.Row);
        }
        table.patientsRowChanging += (s, e) => Record("Changing", e);
        table.patientsRowChanged += (s, e) => Record("Changed", e);
        table.patientsRowDeleting += (s, e) => Record("Deleting", e);
        table.patientsRowDeleted += (s, e) => Record("Deleted", e);

        var row = table.AddpatientsRow(1, "Ann", "Lee", null, null);
        table.RemovepatientsRow(row);

        // The order matches the books test: Changing and Changed for the add, Deleting and Deleted
        // for the remove, all carrying the one typed row.
        Assert.Equal(new[] { "Changing Add", "Changed Add", "Deleting Delete", "Deleted Delete" }, seen);
        Assert.All(rows, r => Assert.Same(row, r));
    }

    [Fact]
    public void CloneGivesAnEmptyTypedSet()
    {
        var set = Filled();
        var copy = Assert.IsType<DataSet1>(set.Clone());

        Assert.Same(copy.Tables["patients"], copy.patients);
        // Clone copies the schema but no rows, so the two filled rows stay behind.
        Assert.Equal(0, copy.patients.Count);
        copy.patients.AddpatientsRow(3, "Kim", "Park", null, null);
        Assert.Equal("Kim", copy.patients[0].first_name);
        // Adding to the copy leaves the original's two rows alone, which shows the tables are
        // separate.
        Assert.Equal(2, set.patients.Count);
    }

    [Fact]
    public void XmlRoundTripKeepsRows()
    {
        AssertSameRows(RoundTrip.ThroughXml(Filled()));
    }

    [Fact]
    public void BinaryRoundTripKeepsRows()
    {
        AssertSameRows(RoundTrip.ThroughBinary(Filled()));
    }
}
