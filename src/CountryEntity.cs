/*
 * A country lookup row keyed by an int id, with an optional code and phone code, a required name
 * and an IsActive flag; addresses refer to it through CountryId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CountryEntity
    {
        [Key]
        public int CountryId { get; set; }

        [Column(TypeName = "varchar(20)")]
        public string? CountryCode { get; set; }

        [Column(TypeName = "varchar(20)")]
        public string? CountryPhoneCode { get; set; }

        [Required]
        [Column(TypeName = "varchar(100)")]
        public string CountryName { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
