/*
 * A join row linking one client to one contact under its own surrogate key; no attribute here
 * stops the same ClientId and ContactId pair from being stored twice.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ClientContactEntity
    {
        [Key]
        public long ClientContactId { get; set; }

        [Required]
        public long ClientId { get; set; }

        [ForeignKey("ClientId")]
        public ClientEntity Client { get; set; }

        [Required]
        public long ContactId { get; set; }

        [ForeignKey("ContactId")]
        public ContactEntity Contact { get; set; }

    }
}
