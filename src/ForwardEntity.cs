/*
 * Models one forward contract for a company, with its bank, currency pair, rates, delivery window
 * and status. It owns collections of items, remittance payments, cancellations and borrowings.
 * MasterCompanyId and CompanyId both point at CompanyEntity, so the ForeignKey attributes tie each
 * navigation to its own column.
 */
using System;
using System.Collections.Generic;
using LanneDor.TLC.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanneDor.TLC.EntityModels
{
    public class ForwardEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long ForwardId { get; set; }
        [Required]
        public Guid ForwardGuid { get; set; }
        public ForwardType ForwardType { get; set; }
        /// <summary>
        /// ForwardNo is nullable and separate from the generated ForwardId key, so a row can be
        /// saved before it gets a number.
        /// </summary>
        public long? ForwardNo { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        [Required]
        public long CompanyId { get; set; }
        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }
        public ContractType ContractType { get; set; }
        public ContractCategory ContractCategory { get; set; }
        public long? OrderId { get; set; }
        [ForeignKey("OrderId")]
        public OrderEntity Order { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string OrderReference { get; set; }
        public ContractTerm Term { get; set; }
        /// <summary>
        /// BankId is a non-nullable long, so Entity Framework treats the bank as required even
        /// without a Required attribute.
        /// </summary>
        public long BankId { get; set; }
        [ForeignKey("BankId")]
        public BankEntity Bank { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string ContractNo { get; set; }
        public DateTime DateofBooking { get; set; }
        public TradeType TradeType { get; set; }
        /// <summary>
        /// The currency ids are int because CurrencyEntity.CurrencyId is int. Both are nullable, so
        /// a forward can be saved without a currency pair.
        /// </summary>
        public int? FromCurrencyId { get; set; }
        [ForeignKey("FromCurrencyId")]
        public CurrencyEntity FromCurrency { get; set; }
        public int? ToCurrencyId { get; set; }
        [ForeignKey("ToCurrencyId")]
        public CurrencyEntity ToCurrency { get; set; }
        public decimal HedgeValue { get; set; }
        public decimal SpotRate { get; set; }
        public decimal? Strike { get; set; }
        public decimal PremiumValue { get; set; }
        public decimal BankMargin { get; set; }
        public decimal? NetRate { get; set; }
        public decimal? RateDownside { get; set; }
        public decimal? RateUpside { get; set; }
        public decimal? ConversionValue { get; set; }
        public DateTime DeliveryStartDate { get; set; }
        public DateTime DeliveryEndDate { get; set; }

        //Autosave Forex Values
        public decimal? AutoSpotRate { get; set; }
        public decimal? AutoPremiumValue { get; set; }
        public decimal? TodaysForwardRate { get; set; }
        public decimal? MTMValue { get; set; }

        public Status? Status { get; set; }
        public String Remarks { get; set; }
        /// <summary>
        /// OutstandingValue is not stored, so after a query it reads 0 until code computes and sets
        /// it.
        /// </summary>
        [NotMapped]
        public decimal OutstandingValue { get; set; }

        /// <summary>
        /// These collections are get-only and start as empty lists. They are never null, and they
        /// hold only the related rows a query loads.
        /// </summary>
        public ICollection<ForwardItemEntity> ForwardItems { get; } = new List<ForwardItemEntity>();
        public ICollection<RemittancePaymentEntity> RemittancePayments { get; } = new List<RemittancePaymentEntity>();
        public ICollection<CancellationEntity> Cancellations { get; } = new List<CancellationEntity>();
        public ICollection<BorrowingEntity> Borrowings { get; } = new List<BorrowingEntity>();
        #endregion
    }
}
