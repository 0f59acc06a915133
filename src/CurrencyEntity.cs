/*
 * Maps one currency row for Entity Framework through data annotations. Its key is an int, so
 * ForwardEntity and OrderEntity refer to it through int currency ids rather than the long keys
 * used elsewhere.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class CurrencyEntity
    {
        #region Public Properties

        [Key]
        public int CurrencyId { get; set; }
        [Required][Column(TypeName = "varchar(20)")]
        public string CurrencyCode { get; set; }
        [Column(TypeName = "varchar(20)")]
        public string CurrencySymbol { get; set; }
        /// <summary>
        /// The column length comes from Constants, so it changes there, not here.
        /// </summary>
        [Column(TypeName = Constants.VARCHAR_150)]
        public string CurrencyTitle { get; set; }
        public CurrencyType CurrencyType { get; set; }
        public bool IsActive { get; set; }

        #endregion
    }
}
