/*
 * Audit columns shared by each entity that derives from it: creator and updater ids as nullable
 * longs, creation and update times, and a required IsDeleted flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class BaseEntity
    {
        public long? CreatedById { get; set; }

        [Required]
        [DataType(DataType.DateTime)]
        public DateTime CreatedTimestamp { get; set; }


        public long? UpdatedById { get; set; }

        [DataType(DataType.DateTime)]
        public DateTime? UpdatedTimestamp { get; set; }

        [Required]
        public bool IsDeleted { get; set; }

    }
}
