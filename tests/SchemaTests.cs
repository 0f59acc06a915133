/*
 * Creates a fresh schema and reads PostgreSQL's information_schema to check the table count,
 * chosen column types, nullability, absent columns and some foreign keys. It then saves a turnover
 * to see that the Companies–Turnovers relation loads. Two helpers turn information_schema rows
 * into short strings that the assertions compare.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.Example;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// The model builds and creates the PostgreSQL schema that the annotations give.
    /// </summary>
    public class SchemaTests
    {
        /// <summary>
        /// Gives, for example, "character varying(150) not null" for a required string of length
        /// 150, "integer" for a nullable int with no length, and null when the column does not
        /// exist; the interpolated values are sent as parameters, and "Value" is the name SqlQuery
        /// reads for a scalar.
        /// </summary>
        private static string Column(TlcDbContext db, string table, string column) =>
            db.Database.SqlQuery<string>($@"SELECT data_type || coalesce('(' || character_maximum_length || ')', '')
                || CASE is_nullable WHEN 'NO' THEN ' not null' ELSE '' END AS ""Value""
                FROM information_schema.columns WHERE table_name = {table} AND column_name = {column}").AsEnumerable().SingleOrDefault();

        /// <summary>
        /// Returns each foreign key of the table as "column-&gt;referenced table", for example
        /// "CompanyId-&gt;Companies".
        /// </summary>
        private static string[] ForeignKeys(TlcDbContext db, string table) =>
            db.Database.SqlQuery<string>($@"SELECT k.column_name || '->' || u.table_name AS ""Value""
                FROM information_schema.table_constraints c
                JOIN information_schema.key_column_usage k ON k.constraint_name = c.constraint_name
                JOIN information_schema.constraint_column_usage u ON u.constraint_name = c.constraint_name
                WHERE c.constraint_type = 'FOREIGN KEY' AND c.table_name = {table}").ToArray();

        [Fact]
        public void SchemaFollowsTheAnnotations()
        {
            using var db = TestDb.Fresh("schema");

            // 43 is the number of DbSet properties in TlcDbContext, so adding or removing a set
            // changes this count.
            Assert.Equal(43, db.Database.SqlQuery<int>($"SELECT count(*)::int AS \"Value\" FROM information_schema.tables WHERE table_schema = 'public'").Single());
            Assert.Equal("jsonb", Column(db, "ForexRateBlobs", "ResponseJSON"));
            Assert.Equal("jsonb", Column(db, "UserData", "JSONData"));
            Assert.Equal("character varying(150) not null", Column(db, "Companies", "CompanyName"));
            Assert.Equal("character varying(200) not null", Column(db, "Invoices", "InvoiceNumber"));
            Assert.Equal("character varying(500) not null", Column(db, "Files", "FileName"));
            Assert.Equal("character varying(50) not null", Column(db, "Products", "ProductCode"));
            Assert.Equal("character varying(4000)", Column(db, "MasterCompanySettings", "LongText"));
            // A string property with no column type attribute becomes text.
            Assert.Equal("text", Column(db, "Logs", "UserName"));
            Assert.Equal("text", Column(db, "MasterCompanies", "ConnectionString"));
            Assert.Equal("integer not null", Column(db, "Orders", "OrderType"));
            Assert.Equal("integer", Column(db, "Orders", "Status"));
            Assert.Equal("timestamp without time zone not null", Column(db, "Orders", "OrderDate"));
            Assert.Equal("timestamp without time zone", Column(db, "Orders", "BLDate"));
            // Column returns null for a missing column, so this asserts that no such column was
            // created on any of the four tables.
            foreach (var table in new[] { "Orders", "Invoices", "Forwards", "Borrowings" })
                Assert.Null(Column(db, table, "OutstandingValue"));

            Assert.Contains("CompanyId->Companies", ForeignKeys(db, "Orders"));
            Assert.Contains("MasterCompanyId->Companies", ForeignKeys(db, "Orders"));
            Assert.Contains("ParentBorrowingId->Borrowings", ForeignKeys(db, "Borrowings"));
            Assert.Contains("LinkRemittancePaymentId->RemittancePayments", ForeignKeys(db, "RemittancePayments"));

            // The schema checks above leave the database empty, so these are its first companies.
            var (master, group) = TestDb.AddCompanies(db);
            db.CompanyTurnovers.Add(new CompanyTurnoverEntity { CompanyId = group.CompanyId, MasterCompanyId = master.CompanyId, Year = 2026, Month = 4 });
            db.SaveChanges();
            using var read = TestDb.Open("schema");
            // A second context loads the turnovers from the database; the master gets an entry of
            // zero because the dictionary covers every company.
            var turnovers = read.Companies.Include(c => c.Turnovers).ToDictionary(c => c.CompanyId, c => c.Turnovers.Count);
            Assert.Equal(1, turnovers[group.CompanyId]);
            Assert.Equal(0, turnovers[master.CompanyId]);
        }
    }
}
