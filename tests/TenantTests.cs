/*
 * Builds a tenant with its encryption key, its setting and one module, plus an auth user with a
 * registration under it. An audit log names both, and the whole graph is saved through that log
 * alone. The reading half loads the graph from the log with Include chains.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.Common;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// A tenant with its modules, key and settings, a login tied to it and its
    /// registration, and an audit entry naming both.
    /// </summary>
    public class TenantTests
    {
        [Fact]
        public void TenantLoginAndAuditLogReadBack()
        {
            // Used both as the tenant's own Guid and as the setting's MasterCompanyGuid; the last
            // assertions check that they match.
            var tenantGuid = Guid.NewGuid();
            using (var db = TestDb.Fresh("tenants"))
            {
                var tenant = new MasterCompanyEntity
                {
                    MasterCompanyGuid = tenantGuid, CompanyName = "Tenant", CreatedTimestamp = TestDb.Now,
                    EncryptionKey = new EncryptionKeyEntity { EncryptionKeyGuid = Guid.NewGuid(), Key = "key", IV = "iv", CreatedTimestamp = TestDb.Now },
                    MasterCompanySetting = new MasterCompanySettingEntity
                    {
                        MasterCompanySettingGuid = Guid.NewGuid(), MasterCompanyGuid = tenantGuid, Heading1 = "Welcome", CreatedTimestamp = TestDb.Now
                    }
                };
                tenant.MasterModules.Add(new MasterCompanyModuleEntity { MasterCompanyModuleGuid = Guid.NewGuid(), ModuleId = (Module)2 });
                var user = new AuthUserEntity
                {
                    UserGuid = Guid.NewGuid(), MasterCompany = tenant, UserName = "asha", CreatedTimestamp = TestDb.Now,
                    Registration = new RegistrationEntity
                    {
                        RegistrationGuid = Guid.NewGuid(), EmailAddress = "asha@example.com", FirstName = "Asha", LastName = "Rao", CreatedTimestamp = TestDb.Now
                    }
                };
                // Adding the log is enough: the user, registration, tenant, key, setting and
                // module are reached through navigations and inserted with it.
                db.AuditLogs.Add(new AuditLogEntity
                {
                    LogGuid = Guid.NewGuid(), LogType = (LogTypes)1, User = user, MasterCompany = tenant, LogMessage = "Signed in", LoggedOn = TestDb.Now
                });
                db.SaveChanges();
            }

            using (var db = TestDb.Open("tenants"))
            {
                // Include(l => l.MasterCompany) is repeated once per branch, since each
                // ThenInclude continues only the chain it follows.
                var log = db.AuditLogs.Include(l => l.User).ThenInclude(u => u.Registration)
                    .Include(l => l.MasterCompany).ThenInclude(t => t.MasterModules)
                    .Include(l => l.MasterCompany).ThenInclude(t => t.EncryptionKey)
                    .Include(l => l.MasterCompany).ThenInclude(t => t.MasterCompanySetting).Single();
                Assert.Equal("Signed in", log.LogMessage);
                Assert.Equal("asha", log.User.UserName);
                Assert.Equal("Asha", log.User.Registration.FirstName);
                // User.MasterCompany was not included, but the context returns one instance per
                // key and fills that navigation from the tenant it already tracks, so both paths
                // give the same object.
                Assert.Same(log.MasterCompany, log.User.MasterCompany);
                Assert.Equal(tenantGuid, log.MasterCompany.MasterCompanyGuid);
                Assert.Equal((Module)2, Assert.Single(log.MasterCompany.MasterModules).ModuleId);
                Assert.Equal("key", log.MasterCompany.EncryptionKey.Key);
                Assert.Equal(tenantGuid, log.MasterCompany.MasterCompanySetting.MasterCompanyGuid);
                Assert.Equal("Welcome", log.MasterCompany.MasterCompanySetting.Heading1);
            }
        }
    }
}
