/*
 * Holds the serializable reply to a handheld terminal's warehouse request, pairing a success flag,
 * remark and message with the warehouse list.
 */
using System;
using System.Collections.Generic;

namespace ObjectSerializer
{
    /// <summary>
    /// Serializable applies to the whole object graph, so HHTWarehouse entries in WhsList must be
    /// serializable too.
    /// </summary>
    [Serializable()]
    public class HHTWarehouseResponse
    {
        /// <summary>
        /// true: 成功 false: 失败
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 仓库列表
        /// </summary>
        public List<HHTWarehouse> WhsList { get; set; }

        /// <summary>
        /// 备注字段
        /// </summary>
        public string Remark { get; set; }

        public string Message { get; set; }

        public HHTWarehouseResponse()
        {
            // Starting with an empty list lets callers enumerate warehouses without a null check
            // when none are added.
            WhsList = new List<HHTWarehouse>();
        }
    }
}
