/*
 * Records one invoice raised against an order, with optional shipment and vessel links, sales and
 * benchmark amounts, credit and shipment dates, and a set of document flags. OrderId is required,
 * so an invoice cannot exist without its order. OrderEntity.Invoices is the collection on the
 * other side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class InvoiceEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long InvoiceId { get; set; }
        [Required]
        public Guid InvoiceGuid { get; set; }
        [Required]
        public long OrderId { get; set; }
        [ForeignKey("OrderId")]
        public OrderEntity Order { get; set; }
        public long? ShipmentId { get; set; }
        [ForeignKey("ShipmentId")]
        public ShipmentEntity Shipment { get; set; }
        [Required]
        public ContractType ContractType { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        public DateTime? InvoiceDate { get; set; }
        [Required][Column(TypeName = Constants.VARCHAR_200)]
        public string InvoiceNumber { get; set; }
        public decimal? ProductPrice { get; set; }
        public decimal? Quantity { get; set; }
        [Required]
        public decimal SalesFC { get; set; }
        [Required]
        public decimal BenchmarkCost { get; set; }
        /// <summary>
        /// ExpectedRemittanceDate is stored on its own; nothing here computes it from InvoiceDate
        /// and CreditPeriod.
        /// </summary>
        public int? CreditPeriod { get; set; }
        public DateTime? ExpectedRemittanceDate { get; set; }
        public DateTime? BLDate { get; set; }
        public ShipmentStatus ShipmentStatus { get; set; }
        /// <summary>
        /// VesselId links to VesselEntity, while VesselNo is a separate free-text column, so the
        /// schema does not keep the two in step.
        /// </summary>
        public long? VesselId { get; set; }
        [ForeignKey("VesselId")]
        public VesselEntity Vessel { get; set; }
        public string VesselNo { get; set; }
        /// <summary>
        /// Each document flag is a nullable bool, so it has three states: null, true and false.
        /// </summary>
        public bool? CommercialInvoiceDoc { get; set; }
        public bool? LadingBillDoc { get; set; }
        public bool? OriginCertificateDoc { get; set; }
        public bool? WeightQualityCertificateDoc { get; set; }
        public bool? PackingListsDoc { get; set; }
        public bool? FumigationCertificatesDoc { get; set; }
        public bool? PhytosanitaryCertificatesDoc { get; set; }
        public bool? NonGMOCertificatesDoc { get; set; }
        public bool? VesselsHoldCleanlinessCertificatesDoc { get; set; }
        public bool? HealthCertificateDoc { get; set; }
        public bool? ShippingBillDoc { get; set; }
        public bool? AnalysisCertificateDoc { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// OutstandingValue has no column; it reads 0 after loading unless code sets it.
        /// </summary>
        [NotMapped]
        public decimal OutstandingValue { get; set; }
        public ICollection<RemittancePaymentEntity> RemittancePayments { get; } = new List<RemittancePaymentEntity>();
        #endregion
    }
}
