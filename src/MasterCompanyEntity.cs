/*
 * Describes one tenant company: its name, contact and address, country, expiry, connection string,
 * encryption key, settings and enabled modules. Its rows are keyed by Guid, unlike the long
 * MasterCompanyId columns that other entities point at CompanyEntity. It does not derive from
 * BaseEntity, so it declares its own created and updated fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class MasterCompanyEntity
    {
        #region Public Properties

        [Key]
        public Guid MasterCompanyGuid { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string Tenant { get; set; } //Multitenant
        [Required][Column(TypeName = Constants.VARCHAR_150)]
        public string CompanyName { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string EmailAddress { get; set; }
        public string ContactNo { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string PostCode { get; set; }
        public int? CountryId { get; set; }
        [ForeignKey("CountryId")]
        public CountryEntity Country { get; set; }
        public bool IsMaster { get; set; }
        public DateTime? ExpiresOn { get; set; }
        public string Remarks { get; set; }
        public string ConnectionString { get; set; }
        /// <summary>
        /// MasterModules is get-only and starts empty; its rows point back here through
        /// MasterCompanyModuleEntity.MasterCompanyGuid.
        /// </summary>
        public ICollection<MasterCompanyModuleEntity> MasterModules { get; } = new List<MasterCompanyModuleEntity>();
        /// <summary>
        /// CreatedByGuid and UpdatedByGuid have no navigation or ForeignKey attribute, so the
        /// schema does not check them against any row.
        /// </summary>
        public Guid? CreatedByGuid { get; set; }
        public Guid? UpdatedByGuid { get; set; }
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime CreatedTimestamp { get; set; }
        [DataType(DataType.DateTime)]
        public DateTime? UpdatedTimestamp { get; set; }
        public Guid? EncryptionKeyGuid { get; set; }
        [ForeignKey("EncryptionKeyGuid")]
        public EncryptionKeyEntity EncryptionKey { get; set; }
        /// <summary>
        /// The settings link runs from this row to MasterCompanySettingEntity. The setting's own
        /// MasterCompanyGuid is a plain column, so the code that writes these rows must keep the
        /// two ids consistent.
        /// </summary>
        public Guid? MasterCompanySettingGuid { get; set; }
        [ForeignKey("MasterCompanySettingGuid")]
        public MasterCompanySettingEntity MasterCompanySetting { get; set; }
        [Required]
        public bool IsDeleted { get; set; }
        #endregion
    }
}
