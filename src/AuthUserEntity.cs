/*
 * A login account keyed by UserGuid, optionally tied to a master company and a registration. It
 * holds credentials, activation, password-reset and lockout state, and a role. It keeps its own
 * audit columns typed as Guids instead of inheriting BaseEntity, whose creator and updater ids are
 * longs.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    /// <summary>
    /// The Users table (AuthUserEntity) manages who logs in to TAG.
    /// </summary>
    public class AuthUserEntity
    {
        [Key]
        public Guid UserGuid { get; set; }

        public Guid? MasterCompanyGuid { get; set; }

        [ForeignKey("MasterCompanyGuid")]
        public MasterCompanyEntity? MasterCompany { get; set; }

        public Guid? RegistrationGuid { get; set; }

        [ForeignKey("RegistrationGuid")]
        public RegistrationEntity? Registration { get; set; }

        [Required]
        [Column(TypeName = "varchar(150)")]
        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Salt and hash are both nullable, so a row can exist with no stored password.
        /// </summary>
        public string? PasswordSalt { get; set; }

        public string? PasswordHash { get; set; }


        /// <summary>
        /// The nullable flags here (IsInternal, IsPasswordResetRequired, IsLocked, IsApproved) have
        /// three states, so code testing them must treat null separately from false.
        /// </summary>
        public bool? IsInternal { get; set; }


        public Guid? ActivationCode { get; set; }

        public DateTime? ActivatedOn { get; set; }


        public Guid? PasswordResetCode { get; set; }

        public bool? IsPasswordResetRequired { get; set; }

        public DateTime? PasswordResetExpiresOn { get; set; }

        public bool IsPasswordResetCodeUsed { get; set; }

        public DateTime? LastLoginOn { get; set; }

        public DateTime? LastPasswordChangedOn { get; set; }


        public bool? IsLocked { get; set; }

        public DateTime? LockedOn { get; set; }

        public DateTime? UnlockedOn { get; set; }

        
        public bool? IsApproved { get; set; }

        
        /// <summary>
        /// FailedLoginCount is a plain int that starts at 0; nothing in this class resets or caps
        /// it.
        /// </summary>
        public Int32 FailedLoginCount { get; set; }


        public UserRole Role { get; set; }

        public string? Remarks { get; set; }


        /// <summary>
        /// CreatedByGuid and UpdatedByGuid have no navigation or ForeignKey attribute, so they are
        /// stored as bare Guids.
        /// </summary>
        public Guid? CreatedByGuid { get; set; }

        public Guid? UpdatedByGuid { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        public DateTime CreatedTimestamp { get; set; }

        [DataType(DataType.DateTime)]
        public DateTime? UpdatedTimestamp { get; set; }

        [Required]
        public bool IsDeleted { get; set; }

    }
}
