/*
 * A join row that links one company, under its master company, to one Module value; ModuleId holds
 * the enum itself rather than a key into another table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CompanyModuleEntity
    {
        [Key]
        public long CompanyModuleId { get; set; }

        [Required]
        public long CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public CompanyEntity Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }

        [Required]
        public Module ModuleId { get; set; }

    }
}
