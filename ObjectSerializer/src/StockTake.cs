/*
 * Holds the serializable objects for stock counting: a response with a single stock count number,
 * a response with a list of stock count entries, a stock take header, one counted item's details,
 * and a response that wraps a stock take header. Each class keeps its state in private fields
 * behind plain get and set properties, with no checks or computed values. The stock count list
 * response and the stock take master response build their payload in their constructors, so both
 * start with an empty list or an empty header instead of null. The item details object carries its
 * own Success and Message instead of being wrapped in a separate response.
 */
using System;
using System.Collections.Generic;

namespace ObjectSerializer
{
    /// <summary>
    /// Mirrors the pick list number response but carries a stock count number instead.
    /// </summary>
    [Serializable]
    public class HHTStockCountNumResponse
    {
        public HHTStockCountNumResponse()
        {
        }

        /// <summary>
        /// Starts false until set, so a default-constructed response reads as unsuccessful.
        /// </summary>
        bool _Success;
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }
        /// <summary>
        /// Zero until assigned; nothing here links it to Success.
        /// </summary>
        int _StockCountNo;
        public int StockCountNo
        {
            get
            {
                return _StockCountNo;
            }
            set
            {
                _StockCountNo = value;
            }
        }

        string _Remark;
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                _Remark = value;
            }
        }


        string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

    }

    [Serializable]
    public class HHTStockCountResponse
    {
        public HHTStockCountResponse()
        {
            // The empty list at construction keeps Stocks non-null for a new response; assigning
            // null through the setter is not prevented.
            _Stocks = new List<HHTStockCount>();
        }
        bool _Success;
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }


        List<HHTStockCount> _Stocks;
        public List<HHTStockCount> Stocks
        {
            get
            {
                return _Stocks;
            }
            // Replaces the list reference outright; the getter hands back the same list object, so
            // edits through it change this response.
            set
            {
                _Stocks = value;
            }
        }

        string _Remark;
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                _Remark = value;
            }
        }


        string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }
    }

    /// <summary>
    /// Has no explicit constructor, so every field starts at its default: Active false, strings
    /// null, both IDs zero and both dates DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class HHTStockTakeMaster
    {
        bool _Active;
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
            }
        }

        string _StockTakeName;
        public string StockTakeName
        {
            get
            {
                return _StockTakeName;
            }
            set
            {
                _StockTakeName = value;
            }
        }

        /// <summary>
        /// This numeric location key is kept apart from the Location string on the item details,
        /// and the two are not linked in this code.
        /// </summary>
        int _LocationID;
        public int LocationID
        {
            get
            {
                return _LocationID;

            }

            set
            {
                _LocationID = value;
            }
        }

        int _StockTakeID;
        public int StockTakeID
        {
            get
            {
                return _StockTakeID;
            }
            set
            {
                _StockTakeID = value;
            }
        }

        string _Remarks;
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }

        /// <summary>
        /// StartDate and CutOffDate are stored as given; nothing here checks that the cut-off falls
        /// on or after the start.
        /// </summary>
        DateTime _StartDate;
        public DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                _StartDate = value;
            }
        }

        DateTime _CutOffDate;
        public DateTime CutOffDate
        {
            get
            {
                return _CutOffDate;
            }
            set
            {
                _CutOffDate = value;
            }
        }
    }

    /// <summary>
    /// Describes a single item in a count and reports its own Success and Message, so it can be
    /// returned directly without a wrapping response.
    /// </summary>
    [Serializable]
    public class HHTStockCountItemDetails
    {
        bool _Success;
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }


        string _RCode;
        public string RCode
        {
            get
            {
                return _RCode;
            }
            set
            {
                _RCode = value;
            }
        }

        string _Barcode;
        public string Barcode
        {
            get
            {
                return _Barcode;
            }
            set
            {
                _Barcode = value;
            }
        }

        string _Desc;
        public string Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                _Desc = value;
            }
        }

        string _Location;
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        string _UOM;
        public string UOM
        {
            get
            {
                return _UOM;
            }
            set
            {
                _UOM = value;
            }
        }

        string _Remarks;
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }

        /// <summary>
        /// QPB, Qty and TotalQty are independent stored ints; TotalQty is not computed from the
        /// other two, so whoever fills this object must set each one.
        /// </summary>
        int _QPB;
        public int QPB
        {
            set
            {
                _QPB = value;
            }
            get
            {
                return _QPB;
            }
        }

        int _Qty;
        public int Qty
        {
            set
            {
                _Qty = value;
            }
            get
            {
                return _Qty;
            }

        }

        int _TotalQty;
        public int TotalQty
        {
            set
            {
                _TotalQty = value;
            }
            get
            {
               return _TotalQty;
            }
        }

        /// <summary>
        /// False by default, so an item starts out as not counted until Counted is set.
        /// </summary>
        bool _Counted;
        public bool Counted
        {
            get
            {
                return _Counted;
            }
            set
            {
                _Counted = value;
            }
        }


        string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }
    }

    /// <summary>
    /// Unlike the other responses, this one has Message but no Remark.
    /// </summary>
    [Serializable]
    public class HHTStockTakeMasterResponse
    {
        public HHTStockTakeMasterResponse()
        {
            // Creating an empty master here means StockTake is non-null for a new response, so
            // readers can reach its fields even when Success is false.
            StockTake = new HHTStockTakeMaster();
        }
        bool _Success;
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                _Success = value;
            }
        }

        HHTStockTakeMaster _StockTake;
        public HHTStockTakeMaster StockTake
        {
            get
            {
                return _StockTake;
            }
            set
            {
                _StockTake = value;
            }
        }
        string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }
    }
}
