/*
 * Describes one shipment row, optionally tied to an order, with its reference, sales value,
 * expected dates and credit period. It also holds the invoices raised against the shipment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ShipmentEntity : BaseEntity
    {
        [Key]
        public long ShipmentId { get; set; }

        [Required]
        public Guid ShipmentGuid { get; set; }

        /// <summary>
        /// Required adds nothing on a non-nullable long or decimal such as this one or SalesValue,
        /// since a zero value still passes.
        /// </summary>
        [Required]
        public long ShipmentNo { get; set; }

        public long? OrderId { get; set; }

        [ForeignKey("OrderId")]
        public OrderEntity? Order { get; set; }

        [Required]
        [Column(TypeName = "varchar(200)")]
        public string? ReferenceId { get; set; }

        [Required]
        public decimal SalesValue { get; set; }

        public DateTime? ExpectedShipmentDate { get; set; }

        public int? CreditPeriod { get; set; }

        public DateTime? ExpectedRemittanceDate { get; set; }

        public string? Remarks { get; set; }

        /// <summary>
        /// The collection is get-only and preset to an empty list, so it is never null and can be
        /// filled but not replaced.
        /// </summary>
        public ICollection<InvoiceEntity> Invoices { get; } = new List<InvoiceEntity>();
    }
}
