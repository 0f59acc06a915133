/*
 * A join row giving a company one address, also tagged with the master company it belongs to.
 * Company and MasterCompany both point to CompanyEntity, each through its own key, and a company
 * can hold several rows, one per address.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyAddressEntity
    {
        [Key]
        public long CompanyAddressId { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public long AddressId { get; set; }

        [ForeignKey("AddressId")]
        public AddressEntity Address { get; set; }
    }
}
