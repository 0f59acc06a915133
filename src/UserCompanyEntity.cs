/*
 * Links a user to a company within a master company through three required foreign keys.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanneDor.TLC.EntityModels
{
    public class UserCompanyEntity
    {
        [Key]
        public long UserCompanyId { get; set; }

        [Required]
        public long UserId { get; set; }

        [ForeignKey("UserId")]
        public UserEntity? User { get; set; }

        [Required]
        public long CompanyId { get; set; }

        /// <summary>
        /// Company and MasterCompany both reference CompanyEntity, so the explicit attributes keep
        /// the two relationships apart.
        /// </summary>
        [ForeignKey("CompanyId")]
        public CompanyEntity? Company { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity? MasterCompany { get; set; }
    }
}
