/*
 * Exercises the reply and order classes against two serializers: a byte round trip through
 * Serializer for a nested order reply, a check that truncated bytes raise a JsonException, and a
 * Json.NET text round trip for location and auth replies. The reply classes are expected to build
 * their collections and payloads in their constructors, since the tests add to Orders, Items and
 * Locations without creating them and check that these survive missing JSON fields. A last test
 * pins the fixed list that RFIDReaders.ReadersList returns.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace JsonDataClass.Tests
{
    public class JsonDataClassTests
    {
        [Fact]
        public void OrderReplyGoesToBsonAndBackWithEveryValue()
        {
            JsonOrderResp reply = new JsonOrderResp { Success = true, Message = "2 orders" };
            for (int n = 1; n <= 2; n++)
            {
                // Each pass builds an order dated 3 March n at 09:30 with a total of 106.25 × n,
                // so the second order carries 212.50 and items A2 and B2.
                JsonOrder order = new JsonOrder { OrderId = n, OrderNo = "SO-" + n, OrderDate = new DateTime(2024, 3, n, 9, 30, 0), GrandTotal = 106.25m * n };
                order.Items.Add(new JsonOrderItem { ItemCode = "A" + n, Seq = 1, Qty = 1.5m, UOM = "KG" });
                // The second item sets only SubTotal, so its other fields go through at their
                // defaults.
                order.Items.Add(new JsonOrderItem { ItemCode = "B" + n, Seq = 2, SubTotal = 99.99m });
                reply.Orders.Add(order);
            }

            byte[] bytes = Serializer.ObjectToByteArray(reply);
            JsonOrderResp back = (JsonOrderResp)Serializer.ByteArrayToObject(bytes, typeof(JsonOrderResp));

            Assert.True(back.Success);
            Assert.Equal("2 orders", back.Message);
            Assert.Equal(new[] { "SO-1", "SO-2" }, back.Orders.Select(o => o.OrderNo));
            Assert.Equal(new DateTime(2024, 3, 2, 9, 30, 0), back.Orders[1].OrderDate);
            Assert.Equal(212.50m, back.Orders[1].GrandTotal);
            // Customer is never set, so this confirms that an unset reference comes back as null
            // rather than as an empty object.
            Assert.Null(back.Orders[1].Customer);
            Assert.Equal(new[] { "A2", "B2" }, back.Orders[1].Items.Select(i => i.ItemCode));
            Assert.Equal(1.5m, back.Orders[1].Items[0].Qty);
            Assert.Equal("KG", back.Orders[1].Items[0].UOM);
            Assert.Equal(99.99m, back.Orders[1].Items[1].SubTotal);
        }

        [Fact]
        public void DamagedBsonThrowsRatherThanGivingAnObject()
        {
            byte[] bytes = Serializer.ObjectToByteArray(new JsonDefaultResponse { Success = true, Message = "ok" });

            // Dropping the last six bytes cuts off the end of the encoded object; ThrowsAny
            // accepts JsonException or any subclass of it.
            Assert.ThrowsAny<JsonException>(() => Serializer.ByteArrayToObject(bytes.Take(bytes.Length - 6).ToArray(), typeof(JsonDefaultResponse)));
        }

        [Fact]
        public void RepliesCarryTheirValuesThroughJsonAndKeepWhatTheirConstructorsBuild()
        {
            JsonItemLocationResponse reply = new JsonItemLocationResponse { Success = true, Message = "found" };
            reply.Locations.Add(new JsonLocation());
            reply.Locations.Add(new JsonLocation());

            JsonItemLocationResponse back = JsonConvert.DeserializeObject<JsonItemLocationResponse>(JsonConvert.SerializeObject(reply));

            Assert.True(back.Success);
            Assert.Equal("found", back.Message);
            Assert.Equal(2, back.Locations.Count);

            // A reply that leaves its payload out still has the one its constructor builds.
            Assert.NotNull(JsonConvert.DeserializeObject<JsonAuthResponse>("{\"Success\":false}").AuthHeader);
            Assert.NotNull(JsonConvert.DeserializeObject<JsonSingleLocationResponse>("{}").Locations);
        }

        [Fact]
        public void ReaderListHasTheZebraModelsWithTheirPortsAndIo()
        {
            var readers = RFIDReaders.ReadersList();

            Assert.Equal(new[] { "Zebra FX7500", "Zebra FX9600" }, readers.Select(r => r.Brand + " " + r.Model));
            Assert.Equal(new[] { "2 Ports" }, readers[0].Antennas);
            Assert.Equal(new[] { "4 Ports", "8 Ports" }, readers[1].Antennas);
            Assert.All(readers, r => Assert.Equal(new[] { "3 Inputs" }, r.Gpi));
            Assert.All(readers, r => Assert.Equal(new[] { "3 Outputs" }, r.Gpo));
        }
    }
}
