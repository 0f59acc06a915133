/*
 * Represents one line of a forward contract. Its required ForwardId ties it to ForwardEntity,
 * whose ForwardItems collection is the other side of the link. Each item carries its own hedge
 * value, reference id and optional order.
 */
using System;
using LanneDor.TLC.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanneDor.TLC.EntityModels
{
    public class ForwardItemEntity:BaseEntity
    {
        #region Public Properties

        [Key]
        public long ForwardItemId { get; set; }
        [Required]
        public Guid ForwardItemGuid { get; set; }
        [Required]
        public long ForwardItemNo { get; set; }
        [Required]
        public long ForwardId { get; set; }
        [ForeignKey("ForwardId")]
		public ForwardEntity Forward { get; set; }
        public ContractCategory ContractCategory { get; set; }
        public long? OrderId { get; set; }
        [ForeignKey("OrderId")]
        public OrderEntity Order { get; set; }
		/// <summary>
		/// Unlike ForwardEntity.OrderReference, this property has no Column type, so the provider's
		/// default string type applies.
		/// </summary>
		public string OrderReference { get; set; }
        [Required][Column(TypeName = Constants.VARCHAR_200)]
        public string ReferenceId { get; set; }
        [Required]
        public decimal HedgeValue { get; set; }
        public String Remarks { get; set; }
        #endregion
    }
}
