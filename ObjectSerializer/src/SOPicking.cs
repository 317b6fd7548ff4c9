/*
 * Defines three serializable response objects for picking work. One carries a single pick list
 * number, one a list of pick list entries and one a list of sales order entries, each with a
 * Success flag and Remark and Message strings. All state lives in private backing fields behind
 * plain get and set properties with no checks or derived values, so whatever a caller assigns is
 * exactly what gets carried. The two list-bearing responses create an empty list in their
 * constructors, so a fresh instance reports no entries rather than a null list.
 */
using System;
using System.Collections.Generic;

namespace ObjectSerializer
{
    /// <summary>
    /// The Serializable attribute marks the type for serializers that honour it; the properties add
    /// no logic of their own.
    /// </summary>
    [Serializable]
    public class HHTPickListNumberResponse
    {
        public HHTPickListNumberResponse()
        {
        }

        /// <summary>
        /// Defaults to false, so a response built with the parameterless constructor reads as
        /// unsuccessful until Success is set.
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
        /// Stays 0 until assigned, and nothing in the class ties it to Success.
        /// </summary>
        int _PickListNo;
        public int PickListNo
        {
            get
            {
                return _PickListNo;
            }
            set
            {
                _PickListNo = value;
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
    public class HHTPickListResponse
    {
        public HHTPickListResponse()
        {
            // Starting with an empty list lets callers add or count entries without a null check,
            // though the setter can still replace it with null.
            _Picklist = new List<HHTPickList>();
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


        List<HHTPickList> _Picklist;
        public List<HHTPickList> Picklist
        {
            get
            {
                return _Picklist;
            }
            // Replaces the whole list reference; the getter returns that same list object, so
            // edits made through it change this response.
            set
            {
                _Picklist = value;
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
    public class HHTSoEntrytResponse
    {
        public HHTSoEntrytResponse()
        {
            // Same empty-list start as the pick list response, here for sales order entries.
            _SOEntry = new List<HHTSoEntry>();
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

        List<HHTSoEntry> _SOEntry;
        public List<HHTSoEntry> SOEntry
        {
            get
            {
                return _SOEntry;
            }
            set
            {
                _SOEntry = value;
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
}
