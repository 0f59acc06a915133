/*
 * A join row linking one client to one currency by ClientId and CurrencyId under its own surrogate
 * key; nothing here makes a pair unique.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ClientCurrencyEntity
    {
        [Key]
        public long ClientCurrencyId { get; set; }

        [Required]
        public long ClientId { get; set; }

        [ForeignKey("ClientId")]
        public ClientEntity Client { get; set; }

        [Required]
        public int CurrencyId { get; set; }

        [ForeignKey("CurrencyId")]
        public CurrencyEntity Currency { get; set; }

    }
}
