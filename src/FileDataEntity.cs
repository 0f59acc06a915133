/*
 * Describes one stored file for a company: its name, title, path, size, content type, status and
 * SHA1 and SHA256 hash strings. It derives from BaseEntity and keeps a long database key alongside
 * a required FileGuid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class FileDataEntity : BaseEntity
    {
        #region Public Properties

        [Key]
        public long FileId { get; set; }
        [Required]
        public Guid FileGuid { get; set; }
        /// <summary>
        /// RefGuid and RefType have no foreign key, so the schema does not check that any
        /// referenced row exists; RefType is non-nullable and holds a value even when RefGuid is
        /// null.
        /// </summary>
        public Guid? RefGuid { get; set; }
        public DTable RefType { get; set; }
        [Required]
        public long MasterCompanyId { get; set; }
        [ForeignKey("MasterCompanyId")]
        public CompanyEntity MasterCompany { get; set; }
        [Required][Column(TypeName = Constants.VARCHAR_500)]
        public string FileName { get; set; }
        [Required][Column(TypeName = Constants.VARCHAR_500)]
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FilePath { get; set; }
        [Required]
        public long FileSize { get; set; }
        [Column(TypeName = Constants.VARCHAR_200)]
        public string ContentType { get; set; }
        public FileStatus FileStatus { get; set; }
        public string SHA1 { get; set; }
        public string SHA256 { get; set; }
        #endregion
    }
}
