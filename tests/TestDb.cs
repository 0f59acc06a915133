using System;
using Npgsql;
using LanneDor.TLC.EntityModels;
using LanneDor.TLC.Example;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// Opens the example's DbContext on a database of the test's own, on the server that the
    /// connection setting names.
    /// </summary>
    internal static class TestDb
    {
        public static readonly DateTime Now = DateTime.Now;

        /// <summary>
        /// A context on the test's database, dropped and created anew.
        /// </summary>
        public static TlcDbContext Fresh(string name)
        {
            var db = Open(name);
            db.Database.EnsureDeleted();
            db.Database.EnsureCreated();
            return db;
        }

        public static TlcDbContext Open(string name)
        {
            var builder = new NpgsqlConnectionStringBuilder(TlcDbContext.ConfiguredConnectionString) { Database = "tlc_test_" + name };
            return new TlcDbContext(builder.ConnectionString);
        }

        /// <summary>
        /// Stores a master company and a group company under it, both in one currency.
        /// </summary>
        public static (CompanyEntity Master, CompanyEntity Group) AddCompanies(TlcDbContext db)
        {
            var currency = new CurrencyEntity { CurrencyCode = "USD", IsActive = true };
            var master = new CompanyEntity { CompanyGuid = Guid.NewGuid(), CompanyName = "Master", IsMaster = true, Currency = currency, CreatedTimestamp = Now };
            db.Companies.Add(master);
            db.SaveChanges();
            var group = new CompanyEntity { CompanyGuid = Guid.NewGuid(), CompanyName = "Group", MasterCompanyId = master.CompanyId, Currency = currency, CreatedTimestamp = Now };
            db.Companies.Add(group);
            db.SaveChanges();
            return (master, group);
        }
    }
}
