/*
 * Records one remittance or payment row under a master company. It can point at an order, invoice,
 * forward, forward item, borrowing or bank, and may link to another remittance payment. Its
 * decimal fields keep the rates, benchmarks, charges and values that go with that payment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class RemittancePaymentEntity : BaseEntity
    {
        [Key]
        public long RemittancePaymentId { get; set; }

        public Guid RemittancePaymentGuid { get; set; }

        public long? RemittancePaymentNo { get; set; }

        [Required]
        public ContractType ContractType { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        /// <summary>
        /// The attribute ties this navigation to MasterCompanyId. Because that key is a
        /// non-nullable long, every row must reference a company.
        /// </summary>
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity? MasterCompany { get; set; }

        public DateTime RemittancePaymentDate { get; set; }

        public TransactionType ReferenceType { get; set; }

        public TransactionType? TransferTo { get; set; }

        public TransactionType? TransferType { get; set; }

        /// <summary>
        /// Each nullable id from here down to BankId makes its link optional, so a row may set any
        /// mix of order, invoice, forward, forward item, borrowing and bank, or none of them.
        /// </summary>
        public long? OrderId { get; set; }

        [ForeignKey("OrderId")]
        public OrderEntity? Order { get; set; }

        public long? InvoiceId { get; set; }

        [ForeignKey("InvoiceId")]
        public InvoiceEntity? Invoice { get; set; }

        public long? ForwardId { get; set; }

        [ForeignKey("ForwardId")]
        public ForwardEntity? Forward { get; set; }

        public long? ForwardItemId { get; set; }

        [ForeignKey("ForwardItemId")]
        public ForwardItemEntity? ForwardItem { get; set; }

        public long? BorrowingId { get; set; }

        [ForeignKey("BorrowingId")]
        public BorrowingEntity? Borrowing { get; set; }

        /// <summary>
        /// LinkBorrowingId has no navigation property in this class, so it is stored as a bare
        /// number with no relationship declared here.
        /// </summary>
        public long? LinkBorrowingId { get; set; }

        public long? BankId { get; set; }

        [ForeignKey("BankId")]
        public BankEntity? Bank { get; set; }

        public long? LinkRemittancePaymentId { get; set; }

        /// <summary>
        /// This is a self-reference with no ForeignKey attribute, so its pairing with
        /// LinkRemittancePaymentId is left to naming convention or model configuration.
        /// </summary>
        public RemittancePaymentEntity? LinkRemittancePayment { get; set; }

        public RemittancePaymentType RemittancePaymentType { get; set; }

        public string? ReferenceNo { get; set; }

        public decimal? EDCPremium { get; set; }

        public decimal ExchangeRate { get; set; }

        public decimal? BankMargin { get; set; }

        public decimal? Spot { get; set; }

        public decimal? CashSpot { get; set; }

        public decimal? NetRate { get; set; }

        public decimal? CrossRate { get; set; }

        public decimal RemittancePaymentValue { get; set; }

        public decimal? OutstandingBalance { get; set; }

        public decimal? SalesBenchmark { get; set; }

        public decimal? SalesBenchmarkSpot { get; set; }

        public decimal? SalesBenchmarkSpotPremium { get; set; }

        public decimal? ForeignBankCharges { get; set; }

        public Status? Status { get; set; }

        public string? Remarks { get; set; }
    }
}
