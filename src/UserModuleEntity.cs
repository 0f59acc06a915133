/*
 * Assigns a module to a user within a master company, with the user and company as required
 * foreign keys.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class UserModuleEntity
    {
        [Key]
        public long UserModuleId { get; set; }

        [Required]
        public long UserId { get; set; }

        [ForeignKey("UserId")]
        public UserEntity? User { get; set; }

        [Required]
        public long MasterCompanyId { get; set; }

        [ForeignKey("MasterCompanyId")]
        public CompanyEntity? MasterCompany { get; set; }

        /// <summary>
        /// Despite its name, this holds a Module enum value rather than a key. By default it is
        /// stored as the enum's underlying number.
        /// </summary>
        [Required]
        public Module ModuleId { get; set; }
    }
}
