/*
 * Maps rows of the dbo.SType_UserConfig table to objects through LINQ to SQL attributes, with one
 * property per column. Every Column attribute names a Storage field, so LINQ to SQL reads and
 * fills the private fields directly, and the property setters run only when application code
 * assigns values.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;
namespace EVTAVIA
{
    [Table(Name = "dbo.SType_UserConfig")]
    public class SType_UserConfig
    {
        public SType_UserConfig()
        {

        }
        /// <summary>
        /// These fields back the columns. The nullable types match the columns whose DbType lacks
        /// NOT NULL.
        /// </summary>
        private int _ConfigNo;
        private string _StypeId;
        private string _Value;
        private string _EtypeId;
        private int? _SFYear;
        private int? _SFPeriod;
        private DateTime? _LastCostComputeDate;

        [Column(Storage = "_ConfigNo", DbType = "Int NOT NULL")]
        public int ConfigNo
        {
            get { return this._ConfigNo; }
            set
            {
                // The field is written only when the new value differs from the current one.
                if (this._ConfigNo != value)
                {
                    this._ConfigNo = value;
                }
            }
        }

        [Column(Storage = "_StypeId", DbType = "VarChar(50)")]
        public string StypeId
        {
            get { return this._StypeId; }
            set
            {
                if (this._StypeId != value)
                {
                    this._StypeId = value;
                }
            }
        }

        [Column(Storage = "_Value", DbType = "VarChar(50)")]
        public string Value
        {
            get { return this._Value; }
            set
            {
                if (this._Value != value)
                {
                    this._Value = value;
                }
            }
        }

        [Column(Storage = "_EtypeId", DbType = "VarChar(50)")]
        public string EtypeId
        {
            get { return this._EtypeId; }
            set
            {
                if (this._EtypeId != value)
                {
                    this._EtypeId = value;
                }
            }
        }

        [Column(Storage = "_SFYear", DbType = "Int")]
        public int? SFYear
        {
            get { return this._SFYear; }
            set
            {
                // This comparison is lifted on int?: null against null counts as equal and skips
                // the write, while null against 5 counts as different and assigns.
                if (this._SFYear != value)
                {
                    this._SFYear = value;
                }
            }
        }

        [Column(Storage = "_SFPeriod", DbType = "Int")]
        public int? SFPeriod
        {
            get { return this._SFPeriod; }
            set
            {
                if (this._SFPeriod != value)
                {
                    this._SFPeriod = value;
                }
            }
        }

        [Column(Storage = "_LastCostComputeDate", DbType = "DateTime")]
        public DateTime? LastCostComputeDate
        {
            // There is no setter, so callers can only read this value. LINQ to SQL still loads it
            // from the column through the Storage field.
            get { return this._LastCostComputeDate; }
        }
    }
}
