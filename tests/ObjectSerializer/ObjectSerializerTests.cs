/*
 * Checks that Serializer turns the handheld reply and pick-list classes into bytes and back with
 * their values intact, including nullable numbers, decimal scale and DateTime kind. RoundTrip
 * writes and reads with one Serializer instance and casts the result to the caller's type. Other
 * tests pin the null contract, where null maps to null in both directions, and the failures on
 * damaged bytes and on a type without [Serializable]. The tests write into StockTake, PickingList
 * and WhsList without creating them, so they rely on the constructors having built these.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace ObjectSerializer.Tests
{
    public class ObjectSerializerTests
    {
        /// <summary>
        /// Casting back to T makes a test fail with InvalidCastException if the bytes decode to
        /// another type.
        /// </summary>
        static T RoundTrip<T>(T obj)
        {
            Serializer serializer = new Serializer();
            return (T)serializer.ByteArrayToObject(serializer.ObjectToByteArray(obj));
        }

        [Fact]
        public void RepliesGoToBytesAndBackWithEveryValue()
        {
            HHTStockTakeMasterResponse master = new HHTStockTakeMasterResponse { Success = true, Message = "open" };
            master.StockTake.StockTakeID = 12;
            master.StockTake.StockTakeName = "March count";
            master.StockTake.StartDate = new DateTime(2024, 3, 1, 8, 0, 0);
            master.StockTake.CutOffDate = new DateTime(2024, 3, 31, 23, 59, 59, DateTimeKind.Utc);

            PickListDB db = new PickListDB();
            PickListEntry entry = new PickListEntry { SOEntry = "SO-9", OperateBy = "amy", Submited = true, PickDate = new DateTime(2024, 3, 15, 14, 5, 0) };
            entry.PickingList.Add(new HHTPickList { PickListNo = 7, LineNum = 1, ItemCode = "A", OrderedQty = 12.50m, ReleaseQty = 0m, PickedQty = null });
            // The second line mixes a null LineNum and OrderedQty with a set PickedQty, so across
            // the two lines each nullable field is checked both set and unset.
            entry.PickingList.Add(new HHTPickList { PickListNo = 7, LineNum = null, ItemCode = "B", OrderedQty = null, PickedQty = 3m, PickedStatus = true });
            db.PickListEntries.Add(entry);
            // This entry has no picking lines; the assertion on it expects an empty list back, not
            // null.
            db.PickListEntries.Add(new PickListEntry { SOEntry = "SO-10" });

            HHTWarehouseResponse whs = new HHTWarehouseResponse { Success = true, Remark = "r", Message = "m" };
            whs.WhsList.Add(new HHTWarehouse { WhsCode = "01", WhsName = "Main" });
            whs.WhsList.Add(new HHTWarehouse { WhsCode = "02" });

            HHTStockTakeMasterResponse masterBack = RoundTrip(master);
            PickListDB dbBack = RoundTrip(db);
            HHTWarehouseResponse whsBack = RoundTrip(whs);

            Assert.True(masterBack.Success);
            Assert.Equal("open", masterBack.Message);
            Assert.Equal(12, masterBack.StockTake.StockTakeID);
            Assert.Equal("March count", masterBack.StockTake.StockTakeName);
            Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0), masterBack.StockTake.StartDate);
            // Only the kind is checked here, to show that a UTC value is not turned into local or
            // unspecified time.
            Assert.Equal(DateTimeKind.Utc, masterBack.StockTake.CutOffDate.Kind);

            Assert.Equal(new[] { "SO-9", "SO-10" }, dbBack.PickListEntries.Select(e => e.SOEntry));
            PickListEntry e0 = dbBack.PickListEntries[0];
            Assert.True(e0.Submited);
            Assert.Equal("amy", e0.OperateBy);
            Assert.Equal(new DateTime(2024, 3, 15, 14, 5, 0), e0.PickDate);
            Assert.Equal(new int?[] { 1, null }, e0.PickingList.Select(p => p.LineNum));
            Assert.Equal(new decimal?[] { 12.50m, null }, e0.PickingList.Select(p => p.OrderedQty));
            // 12.50m equals 12.5m under decimal equality, so the invariant string is what shows
            // that the trailing zero, and with it the scale, survived.
            Assert.Equal("12.50", e0.PickingList[0].OrderedQty.Value.ToString(CultureInfo.InvariantCulture));
            Assert.Equal(new decimal?[] { 0m, null }, e0.PickingList.Select(p => p.ReleaseQty));
            Assert.Equal(new decimal?[] { null, 3m }, e0.PickingList.Select(p => p.PickedQty));
            Assert.True(e0.PickingList[1].PickedStatus);
            Assert.Empty(dbBack.PickListEntries[1].PickingList);

            Assert.True(whsBack.Success);
            Assert.Equal("r", whsBack.Remark);
            Assert.Equal("m", whsBack.Message);
            // The second warehouse has no name; concatenating null yields an empty string, so it
            // reads as "02:".
            Assert.Equal(new[] { "01:Main", "02:" }, whsBack.WhsList.Select(w => w.WhsCode + ":" + w.WhsName));
        }

        [Fact]
        public void NullGivesNullBothWays()
        {
            Serializer serializer = new Serializer();

            Assert.Null(serializer.ObjectToByteArray(null));
            Assert.Null(serializer.ByteArrayToObject(null));
        }

        [Fact]
        public void BadInputThrows()
        {
            Serializer serializer = new Serializer();

            // Damaged bytes are refused rather than read as some object.
            Assert.ThrowsAny<SerializationException>(() => serializer.ByteArrayToObject(new byte[] { 1, 2, 3, 4 }));
            // Only [Serializable] graphs can be written.
            Assert.Throws<SerializationException>(() => serializer.ObjectToByteArray(new NotSerializable()));
        }

        class NotSerializable
        {
        }
    }
}
