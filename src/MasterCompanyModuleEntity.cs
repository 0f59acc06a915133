/*
 * Joins one master company to one Module value, so each enabled module gets its own row under a
 * Guid key; MasterCompanyEntity.MasterModules is the collection on the company side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class MasterCompanyModuleEntity
    {
        #region Public Properties

        [Key]
        public Guid MasterCompanyModuleGuid { get; set; }
        [Required]
        public Guid MasterCompanyGuid { get; set; }
        [ForeignKey("MasterCompanyGuid")]
        public MasterCompanyEntity MasterCompany { get; set; }
        [Required]
        public Module ModuleId { get; set; }

        #endregion
    }
}
