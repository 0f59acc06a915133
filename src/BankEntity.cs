/*
 * A bank account record owned by a master company and optionally by a company, with a required
 * address and a set of sanctioned limits; borrowings refer to it through BankId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class BankEntity: BaseEntity
    {
        [Key]
        public long BankId { get; set; }

        [Required]
        public Guid BankGuid { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        /// <summary>
        /// MasterCompany is a CompanyEntity, the same type as Company, so both navigations point
        /// into the companies table through different keys.
        /// </summary>
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        public long? CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity? Company { get; set; }

        /// <summary>
        /// AddressId is a non-nullable long, so every bank must reference an existing address row.
        /// </summary>
        public long AddressId { get; set; }

        [ForeignKey("AddressId")]
        public AddressEntity Address { get; set; }

        [Required]
        public string BankName { get; set; }

        [Required]
        public string BranchCode { get; set; }

        public string? AccountNo { get; set; }

        public string? AccountType { get; set; }

        public string? BranchManager { get; set; }

        public string? RM { get; set; }

        public string? TreasuryDesk { get; set; }

        public string? HSCode { get; set; }

        public DateTime? LimitSanctionedFrom { get; set; }

        public DateTime? LimitSanctionedTo { get; set; }

        /// <summary>
        /// These limit fields are free text strings, not decimals, so any sum or comparison needs
        /// parsing first.
        /// </summary>
        public string? DomesticWorkingCapitalLimit { get; set; }

        public string? ExportsPreshipmentLimit { get; set; }

        public string? ExportsPostshipmentLimit { get; set; }

        public string? ForwardLimit { get; set; }

        public string? LERLimit { get; set; }

        public string? ImportBorrowingLimit { get; set; }

        public string? Remarks { get; set; }

    }
}
