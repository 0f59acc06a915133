/*
 * A borrowing held by a company under a master company in an FCY currency, optionally tied to an
 * order, invoice, bank and forward, with rates, charges and a due date. Borrowings can nest
 * through ParentBorrowingId, and remittance payments hang off each one. OutstandingValue is not
 * stored, so it holds 0 after loading until code sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class BorrowingEntity: BaseEntity
    {
        [Key]
        public long BorrowingId { get; set; }

        [Required]
        public Guid BorrowingGuid { get; set; }

        /// <summary>
        /// ParentBorrowingId is null for a borrowing with no parent; ParentBorrowing has no
        /// ForeignKey attribute, unlike the other navigations in this class.
        /// </summary>
        public long? ParentBorrowingId { get; set; }

        public BorrowingEntity? ParentBorrowing { get; set; }

        public long? BorrowingNo { get; set; }

        [Required]
        public DateTime BorrowingDate { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        public ContractType ContractType { get; set; }

        public BorrowingType BorrowingType { get; set; }

        public TransactionType Category { get; set; }

        public TransactionType? TransferType { get; set; }

        public long? OrderId { get; set; }

        [ForeignKey("OrderId")]
        public OrderEntity? Order { get; set; }

        /// <summary>
        /// OrderReference and InvoiceReference sit beside the optional OrderId and InvoiceId, so a
        /// reference string can be kept even when no order or invoice row is linked.
        /// </summary>
        [Column(TypeName = "varchar(200)")]
        public string? OrderReference { get; set; }

        public long? InvoiceId { get; set; }

        [ForeignKey("InvoiceId")]
        public InvoiceEntity? Invoice { get; set; }

        [Column(TypeName = "varchar(200)")]
        public string? InvoiceReference { get; set; }

        public long? BankId { get; set; }

        [ForeignKey("BankId")]
        public BankEntity? Bank { get; set; }

        public long? ForwardId { get; set; }

        [ForeignKey("ForwardId")]
        public ForwardEntity? Forward { get; set; }

        [Column(TypeName = "varchar(200)")]
        public string? ReferenceNo { get; set; }

        [Column(TypeName = "varchar(200)")]
        public string? ContractNo { get; set; }

        [Required]
        public int FCYCurrencyId { get; set; }

        [ForeignKey("FCYCurrencyId")]
        public CurrencyEntity? FCYCurrency { get; set; }

        /// <summary>
        /// FCYValue is a non-nullable decimal, while the charges and rates below are nullable, so
        /// null there means not given rather than zero.
        /// </summary>
        public decimal FCYValue { get; set; }

        public decimal? BankInterestCharge { get; set; }

        public decimal? OtherCharge { get; set; }

        public DateTime DueEndDate { get; set; }

        public decimal? ConversionRate { get; set; }

        public decimal? InterestRate { get; set; }

        public decimal? Spot { get; set; }

        public decimal? Premium { get; set; }
           
        public decimal? BankMargin { get; set; }

        public decimal? EDC { get; set; }

        public Status? Status { get; set; }

        public bool? CanTransfer { get; set; }

        public string? Remarks { get; set; }

        [NotMapped]
        public decimal OutstandingValue { get; set; }

        /// <summary>
        /// The list starts empty, but the setter and nullable type allow it to be replaced by null,
        /// so callers should check it before adding.
        /// </summary>
        public ICollection<RemittancePaymentEntity>? RemittancePayments { get; set; }
            = new List<RemittancePaymentEntity>();

    }
}
