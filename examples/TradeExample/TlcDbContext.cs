/*
 * Defines the EF Core context over every entity type, bound to PostgreSQL through Npgsql. The
 * parameterless constructor reads the connection string from an environment variable when the
 * context is built, while the other constructor takes one directly; the tests use it to point each
 * context at their own database. The string is stored and applied only in OnConfiguring, when the
 * context is first used. A model-wide convention maps every DateTime to a timestamp column without
 * time zone.
 */
using System;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.EntityModels;

namespace LanneDor.TLC.Example
{
    /// <summary>
    /// The caller's DbContext over all the entity types, on PostgreSQL.
    /// </summary>
    public class TlcDbContext : DbContext
    {
        /// <summary>
        /// Environment setting that holds the connection string.
        /// </summary>
        public const string ConnectionSetting = "TLC_CONNECTION_STRING";

        public const string DefaultConnectionString = "Host=localhost;Port=5432;Database=tlc;Username=postgres;Password=postgres";

        private readonly string connectionString;

        /// <summary>
        /// Reads the environment variable each time a context is built, so a change to it affects
        /// later contexts.
        /// </summary>
        public TlcDbContext() : this(ConfiguredConnectionString) { }

        /// <summary>
        /// TestDb.Open calls this with the configured string rebuilt to name a per-test database.
        /// </summary>
        public TlcDbContext(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The connection string from the setting, or, where it is unset or empty, the default that
        /// points at this machine.
        /// </summary>
        public static string ConfiguredConnectionString
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable(ConnectionSetting);
                return string.IsNullOrEmpty(setting) ? DefaultConnectionString : setting;
            }
        }

        /// <summary>
        /// Each DbSet becomes one table named after the property, not the entity type, so
        /// FileDataEntity rows live in a table named Files and SchemaTests query information_schema
        /// with these names; the 43 sets here match the 43 tables that test expects.
        /// </summary>
        public DbSet<AddressEntity> Addresses { get; set; }
        public DbSet<AuditLogEntity> AuditLogs { get; set; }
        public DbSet<AuthUserEntity> AuthUsers { get; set; }
        public DbSet<BankEntity> Banks { get; set; }
        public DbSet<BorrowingEntity> Borrowings { get; set; }
        public DbSet<BrandEntity> Brands { get; set; }
        public DbSet<CancellationEntity> Cancellations { get; set; }
        public DbSet<ClientContactEntity> ClientContacts { get; set; }
        public DbSet<ClientCurrencyEntity> ClientCurrencies { get; set; }
        public DbSet<ClientEntity> Clients { get; set; }
        public DbSet<CompanyAddressEntity> CompanyAddresses { get; set; }
        public DbSet<CompanyCurrencyEntity> CompanyCurrencies { get; set; }
        public DbSet<CompanyDivisionEntity> CompanyDivisions { get; set; }
        public DbSet<CompanyEntity> Companies { get; set; }
        public DbSet<CompanyExposureEntity> CompanyExposures { get; set; }
        public DbSet<CompanyModuleEntity> CompanyModules { get; set; }
        public DbSet<CompanyTurnoverEntity> CompanyTurnovers { get; set; }
        public DbSet<ContactEntity> Contacts { get; set; }
        public DbSet<CountryEntity> Countries { get; set; }
        public DbSet<CurrencyEntity> Currencies { get; set; }
        public DbSet<EncryptionKeyEntity> EncryptionKeys { get; set; }
        public DbSet<FileDataEntity> Files { get; set; }
        public DbSet<ForexRateBlobEntity> ForexRateBlobs { get; set; }
        public DbSet<ForexRateEntity> ForexRates { get; set; }
        public DbSet<ForwardEntity> Forwards { get; set; }
        public DbSet<ForwardItemEntity> ForwardItems { get; set; }
        public DbSet<InvoiceEntity> Invoices { get; set; }
        public DbSet<LogEntity> Logs { get; set; }
        public DbSet<MarketingUserEntity> MarketingUsers { get; set; }
        public DbSet<MasterCompanyEntity> MasterCompanies { get; set; }
        public DbSet<MasterCompanyModuleEntity> MasterCompanyModules { get; set; }
        public DbSet<MasterCompanySettingEntity> MasterCompanySettings { get; set; }
        public DbSet<OrderEntity> Orders { get; set; }
        public DbSet<ProductEntity> Products { get; set; }
        public DbSet<RegistrationEntity> Registrations { get; set; }
        public DbSet<RemittancePaymentEntity> RemittancePayments { get; set; }
        public DbSet<ShipmentEntity> Shipments { get; set; }
        public DbSet<UserCompanyEntity> UserCompanies { get; set; }
        public DbSet<UserDataEntity> UserData { get; set; }
        public DbSet<UserEntity> Users { get; set; }
        public DbSet<UserModuleEntity> UserModules { get; set; }
        public DbSet<UtilisationEntity> Utilisations { get; set; }
        public DbSet<VesselEntity> Vessels { get; set; }

        /// <summary>
        /// Called when the context is first used; the string captured by the constructor is the
        /// only option set.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(connectionString);
        }

        /// <summary>
        /// DateTime is stored with no time zone, as BaseEntity says, so DateTime.Now can be stored.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Applies to nullable DateTime properties as well, as the Orders.BLDate column checked
            // in SchemaTests shows; without it Npgsql maps DateTime to timestamp with time zone,
            // which accepts only UTC values.
            configurationBuilder.Properties<DateTime>().HaveColumnType("timestamp without time zone");
        }
    }
}
