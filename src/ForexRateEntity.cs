/*
 * Holds one quote row per source, date and instrument, with buy, sell, traded, open, high, low,
 * close and outright prices as non-nullable decimals. It shares the RateSource and PairType enums
 * with ForexRateBlobEntity, but no key links a rate to a blob.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanneDor.TLC.Common;

namespace LanneDor.TLC.EntityModels
{
    public class ForexRateEntity
    {
        #region Public Properties

        [Key]
        public Guid RateGuid { get; set; }
        public RateSource RateSource { get; set; }
        public DateTime RateDate { get; set; }
        public DateTime CreatedOn { get; set; }
        public string RefCode { get; set; }
        public string Segment { get; set; }
        public string Instrument { get; set; }
        public PairType PairType { get; set; }
        public string CurrencyName { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// SourceDateTime, OrderNo, Days and ForwardDate are the only nullable value-type fields,
        /// so a row can leave them unset. Every price defaults to 0 when it is not assigned.
        /// </summary>
        public DateTime? SourceDateTime { get; set; }
        public decimal BestBuyPrice { get; set; }
        public decimal BestSellPrice { get; set; }
        public decimal LastTradedPrice { get; set; }
        public decimal NetChange { get; set; }
        public decimal PercentChange { get; set; }
        public decimal OpenPrice { get; set; }
        public decimal HighPrice { get; set; }
        public decimal LowPrice { get; set; }
        public decimal ClosePrice { get; set; }
        public decimal OutrightBuyPrice { get; set; }
        public decimal OutrightSellPrice { get; set; }
        public decimal OutrightBuyPercent { get; set; }
        public decimal OutrightSellPercent { get; set; }
        public int? OrderNo { get; set; }
        public string Description { get; set; }
        public int? Days { get; set; }
        public DateTime? ForwardDate { get; set; }

        #endregion
    }
}
