/*
 * Represents an application user, optionally under a master company. The user is linked to a
 * required contact and an optional address, and has a user name, an approval state and a role.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class UserEntity : BaseEntity
    {
        [Key]
        public long UserId { get; set; }

        [Required]
        public Guid UserGuid { get; set; }

        /// <summary>
        /// This is nullable, so a user may exist without any master company.
        /// </summary>
        public long? MasterCompanyId { get; set; }

        [ForeignKey( "MasterCompanyId" )]
        public CompanyEntity? MasterCompany { get; set; }

        [Required]
        public long ContactId { get; set; }

        [ForeignKey("ContactId")]
        public ContactEntity? Contact { get; set; }

        public long? AddressId { get; set; }

        [ForeignKey("AddressId")]
        public AddressEntity? Address { get; set; }

        [Column(TypeName = "varchar(150)")]
        [Required]
        public string? UserName { get; set; }

        /// <summary>
        /// A nullable bool gives three states, so null here is distinct from false.
        /// </summary>
        public bool? IsApproved { get; set; }

        public UserRole Role { get; set; }

        public string? Remarks { get; set; }
    }
}
