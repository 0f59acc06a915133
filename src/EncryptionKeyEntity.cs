/*
 * Stores one key and IV pair as required strings under a Guid key; MasterCompanyEntity refers to a
 * row here through its nullable EncryptionKeyGuid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LanneDor.TLC.EntityModels
{
    public class EncryptionKeyEntity
    {
        #region Public Properties

        [Key]
        public Guid EncryptionKeyGuid { get; set; }
        [Required]
        public string Key { get; set; }
        [Required]
        public string IV { get; set; }
        [Required][DataType(DataType.DateTime)]
        public DateTime CreatedTimestamp { get; set; }
        [Required]
        public bool IsDeleted { get; set; }

        #endregion
    }
}
