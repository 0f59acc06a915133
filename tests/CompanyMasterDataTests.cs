/*
 * Saves one group company with its master data and a user, then checks each item from a second
 * context. The saved data covers a contact, turnovers, exposures, an address, a currency, a
 * division, a bank, a client, a brand, a vessel and a module. Only the group, its master company
 * and its currency come from TestDb.AddCompanies; everything else is attached through navigations
 * or handed to a single AddRange, and one SaveChanges writes it all. The reading half loads
 * related rows either with Include or with Select projections, which EF turns into joins without
 * loading the entities.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.Common;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// A group company with its master data, and the users who work for it.
    /// </summary>
    public class CompanyMasterDataTests
    {
        [Fact]
        public void CompanyMasterDataReadsBack()
        {
            // Only the key crosses to the second context; the entities stay with the first.
            long groupId;
            // Drops and recreates this test's database, so Single below sees only this run's rows.
            using (var db = TestDb.Fresh("company"))
            {
                var (master, group) = TestDb.AddCompanies(db);
                long masterId = master.CompanyId;
                groupId = group.CompanyId;
                // The currency is already tracked from AddCompanies, so reusing it adds references
                // and no new currency row.
                var currency = group.Currency;
                // One contact row is referenced four times: by the group, the marketing user, the
                // client contact and the user.
                var contact = new ContactEntity { ContactGuid = Guid.NewGuid(), EmailAddress = "asha@example.com", FirstName = "Asha", LastName = "Rao" };
                // The company address, the bank and the client all share this address; its new
                // country is inserted along with it.
                var address = new AddressEntity
                {
                    AddressGuid = Guid.NewGuid(), AddressLine1 = "1 Harbour Road",
                    Country = new CountryEntity { CountryCode = "IN", CountryName = "India", IsActive = true }
                };
                // The group is tracked, so setting its navigation here becomes an update in the
                // same SaveChanges.
                group.Contact = contact;
                group.Turnovers.Add(new CompanyTurnoverEntity { MasterCompanyId = masterId, Year = 2026, Month = 4, TurnoverAmount = 1000m });
                group.Exposures.Add(new CompanyExposureEntity { MasterCompanyId = masterId, Currency = currency, Year = 2026, ExposureValue = 500m });
                var division = new CompanyDivisionEntity { Company = group, MasterCompanyId = masterId, DivisionName = "Spices" };
                division.MarketingUsers.Add(new MarketingUserEntity { MarketingUserGuid = Guid.NewGuid(), MasterCompanyId = masterId, Contact = contact });
                // The client is not passed to AddRange itself; the client contact and client
                // currency rows reach it.
                var client = new ClientEntity { ClientGuid = Guid.NewGuid(), MasterCompanyId = masterId, Company = group, ClientName = "Buyer", Address = address };
                var brand = new BrandEntity { BrandGuid = Guid.NewGuid(), MasterCompanyId = masterId, Company = group, BrandName = "Saffron" };
                brand.Products.Add(new ProductEntity { ProductGuid = Guid.NewGuid(), MasterCompanyId = masterId, ProductCode = "SAF-1", ProductName = "Saffron" });
                // The user company, user module and user data rows reach this user.
                var user = new UserEntity { UserGuid = Guid.NewGuid(), MasterCompanyId = masterId, Contact = contact, UserName = "asha" };
                // Everything not yet tracked is inserted here, and EF orders the inserts by
                // dependency whatever the argument order.
                db.AddRange(
                    new CompanyAddressEntity { Company = group, MasterCompanyId = masterId, Address = address },
                    new CompanyCurrencyEntity { Company = group, MasterCompanyId = masterId, Currency = currency },
                    division,
                    new BankEntity { BankGuid = Guid.NewGuid(), MasterCompanyId = masterId, Company = group, Address = address, BankName = "Bank", BranchCode = "001" },
                    new ClientContactEntity { Client = client, Contact = contact },
                    new ClientCurrencyEntity { Client = client, Currency = currency },
                    brand,
                    new VesselEntity { VesselGuid = Guid.NewGuid(), MasterCompanyId = masterId, Company = group, VesselName = "MV Example" },
                    new CompanyModuleEntity { Company = group, MasterCompanyId = masterId, ModuleId = (Module)3 },
                    new UserCompanyEntity { User = user, Company = group, MasterCompanyId = masterId },
                    new UserModuleEntity { User = user, MasterCompanyId = masterId, ModuleId = (Module)3 },
                    new UserDataEntity { UserDataGuid = Guid.NewGuid(), User = user, JSONData = "{\"theme\":\"dark\"}" });
                db.SaveChanges();
            }

            using (var db = TestDb.Open("company"))
            {
                var group = db.Companies.Include(c => c.Contact).Include(c => c.Currency)
                    .Include(c => c.Turnovers).Include(c => c.Exposures).Single(c => c.CompanyId == groupId);
                Assert.Equal("asha@example.com", group.Contact.EmailAddress);
                Assert.Equal("USD", group.Currency.CurrencyCode);
                // Assert.Single fails unless there is exactly one element and returns it, so each
                // of these checks both the count and the value.
                Assert.Equal(1000m, Assert.Single(group.Turnovers).TurnoverAmount);
                Assert.Equal(500m, Assert.Single(group.Exposures).ExposureValue);
                // The projection follows the address and then the country inside the query, so no
                // Include is needed.
                Assert.Equal("India", db.CompanyAddresses.Where(a => a.CompanyId == groupId).Select(a => a.Address.Country.CountryName).Single());
                Assert.Equal("USD", db.CompanyCurrencies.Where(c => c.CompanyId == groupId).Select(c => c.Currency.CurrencyCode).Single());

                var division = db.CompanyDivisions.Include(d => d.MarketingUsers).ThenInclude(m => m.Contact).Single(d => d.CompanyId == groupId);
                Assert.Equal("Asha", Assert.Single(division.MarketingUsers).Contact.FirstName);
                Assert.Equal("1 Harbour Road", db.Banks.Where(b => b.CompanyId == groupId).Select(b => b.Address.AddressLine1).Single());

                var client = db.Clients.Include(c => c.Address).Single(c => c.CompanyId == groupId);
                // The country is looked up by the client address's foreign key instead of being
                // included.
                Assert.Equal("India", db.Countries.Single(c => c.CountryId == client.Address.CountryId).CountryName);
                Assert.Equal("asha@example.com", db.ClientContacts.Where(c => c.ClientId == client.ClientId).Select(c => c.Contact.EmailAddress).Single());
                Assert.Equal("USD", db.ClientCurrencies.Where(c => c.ClientId == client.ClientId).Select(c => c.Currency.CurrencyCode).Single());

                var brand = db.Brands.Include(b => b.Products).Single(b => b.CompanyId == groupId);
                Assert.Equal("SAF-1", Assert.Single(brand.Products).ProductCode);
                Assert.Equal("MV Example", db.Vessels.Single(v => v.CompanyId == groupId).VesselName);
                // The module is an enum value stored as a number and compared back as the same
                // cast.
                Assert.Equal((Module)3, db.CompanyModules.Single(m => m.CompanyId == groupId).ModuleId);

                var user = db.UserCompanies.Include(u => u.User).ThenInclude(u => u.Contact).Single(u => u.CompanyId == groupId).User;
                Assert.Equal("Rao", user.Contact.LastName);
                Assert.Equal((Module)3, db.UserModules.Single(m => m.UserId == user.UserId).ModuleId);
                // Contains rather than Equal, because a jsonb column does not keep the stored text
                // as written, for example its whitespace.
                Assert.Contains("\"dark\"", db.UserData.Single(d => d.UserId == user.UserId).JSONData);
            }
        }
    }
}
