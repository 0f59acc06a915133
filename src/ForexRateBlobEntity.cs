/*
 * Keeps one raw rate response for a source, date and segment. The response goes into a jsonb
 * column, PostgreSQL's binary JSON type, so the text must be valid JSON to be saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ForexRateBlobEntity
    {
        #region Public Properties

        [Key]
        public Guid RateBlobGuid { get; set; }
        public RateSource RateBlobSource { get; set; }
        public DateTime RateBlobDate { get; set; }
        public DateTime CreatedOn { get; set; }
        public PairType SegmentKey { get; set; }
        public string SegmentValue { get; set; }
        [Column(TypeName = "jsonb")]
        public string ResponseJSON { get; set; }
        #endregion
    }
}
