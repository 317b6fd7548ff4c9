/*
 * Fills a PickListDB with one entry of two pick lines, leaving some nullable fields null. It
 * passes the whole object through a Serializer instance to bytes and back, then prints the
 * restored copy, writing the text null where a nullable value has none. The last line shows what
 * ObjectToByteArray gives for a null object.
 */
using System;
using ObjectSerializer;

namespace ObjectSerializer.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            PickListDB db = new PickListDB();
            PickListEntry entry = new PickListEntry();
            entry.SOEntry = "SO-5001";
            entry.OperateBy = "picker1";
            entry.PickDate = new DateTime(2024, 3, 15, 14, 5, 0);
            entry.PickingList.Add(new HHTPickList { PickListNo = 77, SOEntry = "SO-5001", LineNum = 1, ItemCode = "A-100", ItemName = "Bolt M8", CodeBars = "9551234567890", OrderedQty = 12.5m, ReleaseQty = 10m, PickedQty = null, PickedStatus = false });
            // This line leaves LineNum, ReleaseQty and CodeBars unset and sets PickedQty, the
            // reverse of the first line, so both null and set values are seen after the round
            // trip.
            entry.PickingList.Add(new HHTPickList { PickListNo = 77, SOEntry = "SO-5001", LineNum = null, ItemCode = "B-200", ItemName = "Nut M8", OrderedQty = 3m, PickedQty = 3m, PickedStatus = true });
            db.PickListEntries.Add(entry);

            Serializer serializer = new Serializer();
            byte[] bytes = serializer.ObjectToByteArray(db);
            PickListDB back = (PickListDB)serializer.ByteArrayToObject(bytes);

            Console.WriteLine("{0} bytes, {1} entries", bytes.Length, back.PickListEntries.Count);
            foreach (PickListEntry e in back.PickListEntries)
            {
                // Submited is never set here, so its printed value is whatever PickListEntry
                // starts with.
                Console.WriteLine("{0} by {1} on {2:yyyy-MM-dd HH:mm} Submited={3}", e.SOEntry, e.OperateBy, e.PickDate, e.Submited);
                foreach (HHTPickList p in e.PickingList)
                    Console.WriteLine("  #{0} line {1} {2} {3} [{4}] Ordered={5} Released={6} Picked={7} Status={8}",
                        p.PickListNo, p.LineNum?.ToString() ?? "null", p.ItemCode, p.ItemName, p.CodeBars,
                        p.OrderedQty?.ToString() ?? "null", p.ReleaseQty?.ToString() ?? "null", p.PickedQty?.ToString() ?? "null", p.PickedStatus);
            }
            Console.WriteLine("null in gives {0}", serializer.ObjectToByteArray(null) == null ? "null" : "bytes");
        }
    }
}
