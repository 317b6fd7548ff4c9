/*
 * Keeps a running cart of detected items as one entry per item type, each with a quantity. AddItem
 * and RemoveItem match entries by ItemCode rather than by object, so two ItemType instances with
 * the same code share one entry. For example, adding types X, X and Y gives [X:2, Y:1], and
 * removing Y then leaves [X:2].
 */
using System;
using System.Collections.Generic;

namespace Bririmex.RFID.Console.Models
{
    public class DetectedList
    {
        public void AddItem(ItemType newItem)
        {
            // The empty-list branch and the not-found branch both append a new entry with quantity
            // 1; the split only skips the scan.
            if(detectedItems.Count > 0)
            {
                //if found, increase the qty of that item type by 1. else, create new record with qty 1.
                bool found = false;
                foreach (DetectedItem currItem in detectedItems)
                {
                    if(currItem.Type.ItemCode == newItem.ItemCode)
                    {
                        found = true;
                        currItem.Qty += 1;
                        break;
                    }
                }
                if (!found)
                {
                    DetectedItem newTagRecord = new DetectedItem();
                    newTagRecord.Qty = 1;
                    newTagRecord.Type = newItem;
                    detectedItems.Add(newTagRecord);
                }
            }
            else
            {
                DetectedItem newTagRecord = new DetectedItem();
                newTagRecord.Qty = 1;
                newTagRecord.Type = newItem;
                detectedItems.Add(newTagRecord);
            }
        }

        /// <summary>
        /// An empty list or a code not in the list changes nothing.
        /// </summary>
        public void RemoveItem(ItemType itemToRemove)
        {
            //decrease qty of that item type by 1. if qty == 1, remove item type record.
            if (detectedItems.Count > 0)
            {
                foreach (DetectedItem currItem in detectedItems)
                {
                    if (currItem.Type.ItemCode == itemToRemove.ItemCode)
                    {
                        if(currItem.Qty > 1)
                        {
                            currItem.Qty -= 1;
                        }
                        else if(currItem.Qty == 1)
                        {
                            // The break right after Remove ends the foreach before its enumerator
                            // moves again, which would otherwise throw because the list was
                            // modified.
                            detectedItems.Remove(currItem);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Entries keep first-added order, because new types are always appended at the end.
        /// </summary>
        public List<DetectedItem> detectedItems = new List<DetectedItem>();
    }
    public class DetectedItem
    {
        public int Qty { get; set; }
        public ItemType Type { get; set; }
    }
}
