/*
 * A client of a company, owned by a master company and optionally by a company, with a ClientType,
 * a name and code, an assigned limit in a chosen currency, and an optional address.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ClientEntity : BaseEntity
    {
        [Key]
        public long ClientId { get; set; }

        [Required]
        public Guid ClientGuid { get; set; }

        public ClientType ClientType { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        public long? CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity? Company { get; set; }

        [Required]
        public string ClientName { get; set; }

        public string? ClientCode { get; set; }

        /// <summary>
        /// LimitAssigned is text while its currency is a separate optional key, so a limit can be
        /// stored without a currency and needs parsing before any arithmetic.
        /// </summary>
        public string? LimitAssigned { get; set; }

        public int? LimitCurrencyId { get; set; }

        [ForeignKey("LimitCurrencyId")]
        public CurrencyEntity? LimitCurrency { get; set; }

        public long? AddressId { get; set; }

        [ForeignKey("AddressId")]
        public AddressEntity? Address { get; set; }

        public string? Remarks { get; set; }

    }
}
