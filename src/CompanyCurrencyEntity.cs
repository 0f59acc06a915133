/*
 * A join row linking a company to one currency, tagged with the master company it belongs to; the
 * row id is the only key, so no attribute here keeps a company–currency pair unique.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyCurrencyEntity
    {
        [Key]
        public long CompanyCurrencyId { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public int CurrencyId { get; set; }

        [ForeignKey("CurrencyId")]
        public CurrencyEntity Currency { get; set; }

    }
}
