/*
 * Holds plain data classes that form two record trees, which Serializer turns into bytes and back.
 * PickListDB owns a list of PickListEntry objects, and each PickListEntry owns a list of
 * HHTPickList lines. StockCountDB owns StockCountEntry objects in the same way, and each of those
 * owns HHTStockCount lines. HHTSoEntry and HHTWarehouse stand alone and are not referenced by
 * either tree. Every class is marked [Serializable] and exposes each private field through a plain
 * get/set property with no checks, so any value can be stored, null lists included.
 */
namespace ObjectSerializer
{
    using System.Collections.Generic;
    using System;

  
    /// <summary>
    /// Root of the picking tree; it holds nothing but the list of entries.
    /// </summary>
    [Serializable]
    public class PickListDB
    {
        public PickListDB()
        {
            // Starts with an empty list rather than null, so a freshly built instance can take
            // entries at once; the setter below can still replace the list with null.
            PickListEntries = new List<PickListEntry>();
        }

        private List<PickListEntry> _PickListEntries;

        public List<PickListEntry> PickListEntries
        {
            get { return _PickListEntries; }
            // Replaces the whole list reference; after assigning null, any later iteration over
            // PickListEntries throws NullReferenceException.
            set { _PickListEntries = value; }
        }
    }

    /// <summary>
    /// One picking record for an SOEntry: the lines picked, the Submited flag, the pick date and
    /// the OperateBy value.
    /// </summary>
    [Serializable]
    public class PickListEntry
    {
        public PickListEntry()
        {
            // Same pattern as PickListDB: the line list starts empty, so lines can be added
            // without a null check.
            PickingList = new List<HHTPickList>();
        }

        private List<HHTPickList> _PickList;

        private bool _Submited;

        /// <summary>
        /// If never set, this stays DateTime.MinValue, because DateTime is a value type and cannot
        /// be null.
        /// </summary>
        private DateTime _PickDate;

        private string _OperateBy;

        /// <summary>
        /// Stored separately from the SOEntry on each HHTPickList line; nothing in these classes
        /// keeps the two in step.
        /// </summary>
        private string _SOEntry;

        public List<HHTPickList> PickingList
        {
            get { return _PickList; }
            set { _PickList = value; }
        }

        public bool Submited
        {
            get { return _Submited; }
            set { _Submited = value; }
        }

        public DateTime PickDate
        {
            get { return _PickDate; }
            set { _PickDate = value; }
        }

        public string OperateBy
        {
            get { return _OperateBy; }
            set { _OperateBy = value; }
        }

        public string SOEntry
        {
            get { return _SOEntry; }
            set { _SOEntry = value; }
        }

    }

    /// <summary>
    /// One line of a pick list. It has no constructor, so on a new instance the strings are null,
    /// PickListNo is 0, PickedStatus is false and the nullable fields are null.
    /// </summary>
    [Serializable]
    public class HHTPickList
    {
        private int _PickListNo;

        private string _SOEntry;

        private int? _LineNum;

        private string _Dscription;

        private string _ItemCode;

        private string _ItemName;

        private string _ItemRemarks;

        private string _CodeBars;

        /// <summary>
        /// The three quantities are nullable, so an unset value can be told apart from an explicit
        /// zero: PickedQty null is not the same as PickedQty 0m.
        /// </summary>
        private decimal? _OrderedQty;

        private decimal? _ReleaseQty;

        private decimal? _PickedQty;

        /// <summary>
        /// Kept apart from PickedQty, and no code here derives one from the other, so PickedStatus
        /// can be true while PickedQty is null or below OrderedQty.
        /// </summary>
        private bool _PickedStatus;

        public int PickListNo
        {
            get { return _PickListNo; }
            set { _PickListNo = value; }
        }

        public string SOEntry
        {
            get { return _SOEntry; }
            set { _SOEntry = value; }
        }

        public int? LineNum
        {
            get { return _LineNum; }
            set { _LineNum = value; }
        }

        public string Dscription
        {
            get { return _Dscription; }
            set { _Dscription = value; }
        }

        public string ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }

        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        public string ItemRemarks
        {
            get { return _ItemRemarks; }
            set { _ItemRemarks = value; }
        }

        public string CodeBars
        {
            get { return _CodeBars; }
            set { _CodeBars = value; }
        }

        public decimal? OrderedQty
        {
            get { return _OrderedQty; }
            set { _OrderedQty = value; }
        }

        public decimal? ReleaseQty
        {
            get { return _ReleaseQty; }
            set { _ReleaseQty = value; }
        }

        public decimal? PickedQty
        {
            get { return _PickedQty; }
            set { _PickedQty = value; }
        }

        public bool PickedStatus
        {
            get { return _PickedStatus; }
            set { _PickedStatus = value; }
        }
    }

    /// <summary>
    /// An SOEntry with its ordered quantity and a Picked flag; no other class here holds a
    /// reference to it.
    /// </summary>
    [Serializable]
    public class HHTSoEntry
    {
        private string _SOEntry;

        private decimal? _OrderedQty;

        private bool _Picked;


        public string SOEntry
        {
            get { return _SOEntry; }
            set { _SOEntry = value; }
        }

        public decimal? OrderedQty
        {
            get { return _OrderedQty; }
            set { _OrderedQty = value; }
        }

        public bool Picked
        {
            get { return _Picked; }
            set { _Picked = value; }
        }
    }

    /// <summary>
    /// Root of the stock counting tree, built the same way as PickListDB.
    /// </summary>
    [Serializable]
    public class StockCountDB
    {
        public StockCountDB()
        {
            StockCountEntries = new List<StockCountEntry>();
        }

        private List<StockCountEntry> _StockCountEntries;

        public List<StockCountEntry> StockCountEntries
        {
            get { return _StockCountEntries; }
            set { _StockCountEntries = value; }
        }
    }

    [Serializable]
    public class StockCountEntry
    {
        public StockCountEntry()
        {
            // Empty at construction, so counted lines can be added without a null check.
            StockCounting = new List<HHTStockCount>();
        }

        private bool _Submited;

        private DateTime _CountDate;

        private string _OperateBy;

        /// <summary>
        /// WhsCode and WhsName also appear on each HHTStockCount line; these classes do not check
        /// that the values match.
        /// </summary>
        private string _WhsCode;

        private string _WhsName;

        private List<HHTStockCount> _StockCounting;

        public bool Submited
        {
            get { return _Submited; }
            set { _Submited = value; }
        }

        public DateTime CountDate
        {
            get { return _CountDate; }
            set { _CountDate = value; }
        }

        public string OperateBy
        {
            get { return _OperateBy; }
            set { _OperateBy = value; }
        }

        public string WhsCode
        {
            get { return _WhsCode; }
            set { _WhsCode = value; }
        }

        public string WhsName
        {
            get { return _WhsName; }
            set { _WhsName = value; }
        }

        public List<HHTStockCount> StockCounting
        {
            get { return _StockCounting; }
            set { _StockCounting = value; }
        }

    }

    /// <summary>
    /// One counted line. Like HHTPickList, it has no constructor and starts with every field at its
    /// default.
    /// </summary>
    [Serializable]
    public class HHTStockCount
    {
        private int _StockCountNo;

        private int _LineNum;

        private string _ItemCode;

        private string _ItemName;

        private string _ItemRemarks;

        private string _ItemDesc;

        private string _CodeBars;

        private string _WhsCode;

        private string _WhsName;

        private decimal? _QuantityInWhse;

        /// <summary>
        /// Unlike QuantityInWhse, Counted is not nullable, so a new line reads 0 and a line never
        /// counted looks the same as one counted as zero; only Count_Status or CountDate can mark
        /// the difference.
        /// </summary>
        private decimal _Counted;

        private bool _Count_Status;

        private string _Remarks;

        /// <summary>
        /// Nullable, unlike StockCountEntry.CountDate, so null means no date was recorded for this
        /// line.
        /// </summary>
        private DateTime? _CountDate;
        
        public int StockCountNo
        {
            get { return _StockCountNo; }
            set { _StockCountNo = value; }
        }

        public int LineNum
        {
            get { return _LineNum; }
            set { _LineNum = value; }
        }

        public string ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }

        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        public string ItemRemarks
        {
            get { return _ItemRemarks; }
            set { _ItemRemarks = value; }
        }

        public string ItemDesc
        {
            get { return _ItemDesc; }
            set { _ItemDesc = value; }
        }

        public string CodeBars
        {
            get { return _CodeBars; }
            set { _CodeBars = value; }
        }

        public string WhsCode
        {
            get { return _WhsCode; }
            set { _WhsCode = value; }
        }

        public string WhsName
        {
            get { return _WhsName; }
            set { _WhsName = value; }
        }

        public decimal? QuantityInWhse
        {
            get { return _QuantityInWhse; }
            set { _QuantityInWhse = value; }
        }

        public decimal Counted
        {
            get { return _Counted; }
            set { _Counted = value; }
        }

        public bool Count_Status
        {
            get { return _Count_Status; }
            set { _Count_Status= value; }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        public DateTime? CountDate
        {
            get { return _CountDate; }
            set { _CountDate = value; }
        }

    }

    /// <summary>
    /// A warehouse code and name pair; none of the other classes here reference it.
    /// </summary>
    [Serializable]
    public class HHTWarehouse
    {
        private string _WhsCode;

        private string _WhsName;


        public string WhsCode
        {
            get { return _WhsCode; }
            set { _WhsCode = value; }
        }

        public string WhsName
        {
            get { return _WhsName; }
            set { _WhsName = value; }
        }
    }
}
