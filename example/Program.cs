/*
 * Fills the patient and book typed data sets with two rows each, prints each row through the typed
 * column properties, then writes each whole set as XML to the console.
 */
using System;
using Patients = melralin.solutions.chirowrite.patient;
using Books = 个人图书管理;

var patientSet = new Patients.DataSet1();
patientSet.patients.AddpatientsRow(1, "Ann", "Lee", "123-45-6789", "1 Main St");
patientSet.patients.AddpatientsRow(2, "Bob", "Ray", null, null);
foreach (Patients.DataSet1.patientsRow row in patientSet.patients)
{
    // Bob's row has a null ssn, and reading the typed ssn getter there would throw, so IsssnNull
    // is checked first.
    Console.WriteLine($"patient {row.patient_id}: {row.first_name} {row.kast_name}, ssn {(row.IsssnNull() ? "none" : row.ssn)}");
}
patientSet.WriteXml(Console.Out);
Console.WriteLine();

var bookSet = new Books.DataSet1();
bookSet.books.AddbooksRow("Lu Xun", "Call to Arms", "978-7-02", "PPH", "20.00", "A1");
bookSet.books.AddbooksRow("Ba Jin", "Family", "978-7-03", "PPH", "25.00", "B2");
foreach (Books.DataSet1.booksRow row in bookSet.books)
{
    Console.WriteLine($"book {row.编号}: {row.BookName} by {row.Author}, shelf {row.SheftName}");
}
// Book rows are numbered from 0 in the order they are added, so key 1 finds Family.
Console.WriteLine($"found book 1: {bookSet.books.FindBy编号(1).BookName}");
bookSet.WriteXml(Console.Out);
Console.WriteLine();
