/*
 * Stores a forward rate quote, a raw spot feed, and a log entry and a file that both name the
 * rate, then reads them back. It then checks that the feed column refuses text that is not JSON.
 * The log and file refer to the rate by its Guid plus a DTable value rather than by a foreign key.
 */
using System;
using System.Linq;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using LanneDor.TLC.Common;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// Rate quotes and the raw feed, and the log and file rows that name a record.
    /// </summary>
    public class RatesFilesLogsTests
    {
        [Fact]
        public void RatesLogsAndFilesReadBackAndJsonbRejectsText()
        {
            // The same Guid becomes the log's and the file's RefGuid, so the rate can be found
            // from them.
            var rateGuid = Guid.NewGuid();
            using (var db = TestDb.Fresh("rates"))
            {
                // Only the master is used, by the file row.
                var (master, _) = TestDb.AddCompanies(db);
                db.AddRange(
                    new ForexRateEntity
                    {
                        RateGuid = rateGuid, RateSource = (RateSource)1, RateDate = TestDb.Now, CreatedOn = TestDb.Now, PairType = PairType.Forward,
                        CurrencyName = "USDINR", BestBuyPrice = 83.10m, OutrightBuyPrice = 83.45m, Days = 30
                    },
                    new ForexRateBlobEntity
                    {
                        RateBlobGuid = Guid.NewGuid(), RateBlobDate = TestDb.Now, CreatedOn = TestDb.Now, SegmentKey = PairType.Spot,
                        ResponseJSON = "{\"USDINR\": 83.10}"
                    },
                    // logged before sign-in: no tenant, no user
                    new LogEntity { LogGuid = Guid.NewGuid(), LogType = (LogTypes)1, RefGuid = rateGuid, RefType = DTable.ForexRate, LogJson = "{}", LoggedOn = TestDb.Now },
                    new FileDataEntity
                    {
                        FileGuid = Guid.NewGuid(), RefGuid = rateGuid, RefType = DTable.ForexRate, MasterCompany = master,
                        FileName = "rates.csv", FileTitle = "Rates", FileSize = 10, CreatedTimestamp = TestDb.Now
                    });
                db.SaveChanges();
            }

            using (var db = TestDb.Open("rates"))
            {
                var rate = db.ForexRates.Single();
                Assert.Equal(PairType.Forward, rate.PairType);
                Assert.Equal(83.45m, rate.OutrightBuyPrice);
                Assert.Equal(30, rate.Days);
                // Parsed instead of compared as text, since the jsonb column may come back
                // formatted differently.
                var feed = JsonDocument.Parse(db.ForexRateBlobs.Single(b => b.SegmentKey == PairType.Spot).ResponseJSON);
                Assert.Equal(83.10m, feed.RootElement.GetProperty("USDINR").GetDecimal());
                // The log was saved with no MasterCompanyId set, and it reads back as null.
                Assert.Null(db.Logs.Single(l => l.RefType == DTable.ForexRate && l.RefGuid == rateGuid).MasterCompanyId);
                Assert.Equal("rates.csv", db.Files.Single(f => f.RefType == DTable.ForexRate && f.RefGuid == rateGuid).FileName);

                // Plain text in the jsonb column: PostgreSQL rejects it when the insert runs, and
                // EF wraps that error in a DbUpdateException.
                db.ForexRateBlobs.Add(new ForexRateBlobEntity { RateBlobGuid = Guid.NewGuid(), ResponseJSON = "USDINR 83.10" });
                var error = Assert.Throws<DbUpdateException>(() => db.SaveChanges());
                Assert.Equal(PostgresErrorCodes.InvalidTextRepresentation, Assert.IsType<PostgresException>(error.InnerException).SqlState);
            }
        }
    }
}
