/*
 * Holds display text for one master company: headings plus short, medium and long text, each with
 * an HTML variant. MasterCompanyGuid has no navigation or ForeignKey attribute, so the only mapped
 * link is the one from MasterCompanyEntity.MasterCompanySettingGuid to this row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class MasterCompanySettingEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public Guid MasterCompanySettingGuid { get; set; }
        [Required]
        public Guid MasterCompanyGuid { get; set; }
        public string Heading1 { get; set; }
        public string Heading2 { get; set; }
        public string Heading3 { get; set; }
        public string ShortText { get; set; }
        /// <summary>
        /// The headings and ShortText have no Column type, so only the medium, long and HTML fields
        /// get the sized varchar types from Constants.
        /// </summary>
        [Column(TypeName = Constants.VARCHAR_2000)]
        public string MediumText { get; set; }
        [Column(TypeName = Constants.VARCHAR_4000)]
        public string LongText { get; set; }
        [Column(TypeName = Constants.VARCHAR_4000)]
        public string ShortTextHtml { get; set; }
        [Column(TypeName = Constants.VARCHAR_4000)]
        public string MediumTextHtml { get; set; }
        [Column(TypeName = Constants.VARCHAR_4000)]
        public string LongTextHtml { get; set; }
        #endregion
    }
}
