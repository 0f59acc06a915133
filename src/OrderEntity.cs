/*
 * Models one order for a company, with its division, marketing user, client, brand, product,
 * currency, amounts, dates and status. ForwardEntity, ForwardItemEntity and InvoiceEntity hold
 * OrderId keys to it, and it owns collections of shipments, invoices and remittance payments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class OrderEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long OrderId { get; set; }
        [Required]
        public Guid OrderGuid { get; set; }
        /// <summary>
        /// OrderNo is nullable and separate from the generated OrderId key, so an order can be
        /// saved before a number is assigned.
        /// </summary>
        public long? OrderNo { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string OrderReference { get; set; }
        /// <summary>
        /// InflowEntity is a free-text column, not a link to another table.
        /// </summary>
        public string InflowEntity { get; set; }
        public ContractType OrderType { get; set; }
        [Required]
        public long CompanyId { get; set; }
        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        public long? DivisionId { get; set; }
        [ForeignKey("DivisionId")]
        public CompanyDivisionEntity Division { get; set; }
        public long? MarketingUserId { get; set; }
        [ForeignKey("MarketingUserId")]
        public MarketingUserEntity MarketingUser { get; set; }
        public DateTime OrderDate { get; set; }
        public long? ClientId { get; set; }
        [ForeignKey("ClientId")]
        public ClientEntity Client { get; set; }
        public long? BrandId { get; set; }
        [ForeignKey("BrandId")]
        public BrandEntity Brand { get; set; }
        public long? ProductId { get; set; }
        [ForeignKey("ProductId")]
        public ProductEntity Product { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string InvoiceNumber { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string LCNumber { get; set; }
        /// <summary>
        /// CurrencyId is a non-nullable int that matches CurrencyEntity's int key, so every order
        /// must reference a currency row.
        /// </summary>
        public int CurrencyId { get; set; }
        [ForeignKey("CurrencyId")]
        public CurrencyEntity Currency { get; set; }
        public decimal? ProductPrice { get; set; }
        public decimal? Quantity { get; set; }
        /// <summary>
        /// SalesFC and BenchmarkCost are required decimals, while the pricing and rate fields
        /// around them are nullable and may be left unset.
        /// </summary>
        [Required]
        public decimal SalesFC { get; set; }
        [Required]
        public decimal BenchmarkCost { get; set; }
        public decimal? SpotBenchmarkRate { get; set; }
        public decimal? PremiumValue { get; set; }
        public decimal? NetRate { get; set; }
        public DateTime? ExpectedShipmentDate { get; set; }
        public int? CreditPeriod { get; set; }
        public DateTime? ExpectedRemittanceDate { get; set; }
        public DateTime? BLDate { get; set; }
        public Status? Status { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// OutstandingValue has no column, so after a query it reads 0 until code computes it.
        /// </summary>
        [NotMapped]
        public decimal OutstandingValue { get; set; }
        /// <summary>
        /// These collections are get-only and start empty, so they are never null and hold only the
        /// rows a query loads.
        /// </summary>
        public ICollection<ShipmentEntity> Shipments { get; } = new List<ShipmentEntity>();
        public ICollection<InvoiceEntity> Invoices { get; } = new List<InvoiceEntity>();
        public ICollection<RemittancePaymentEntity> RemittancePayments { get; } = new List<RemittancePaymentEntity>();
        #endregion
    }
}
