/*
 * Builds an order reply holding two orders and prints it as JSON with Newtonsoft. It then turns
 * the reply into bytes with Serializer, reads it back and prints the restored fields. Last, it
 * lists the readers RFIDReaders.ReadersList returns, with their antennas, GPI and GPO lists.
 */
using System;
using JsonDataClass;
using Newtonsoft.Json;

namespace JsonDataClass.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            JsonOrderResp reply = new JsonOrderResp();
            reply.Success = true;
            reply.Message = "2 orders";
            JsonOrder order = new JsonOrder();
            order.OrderNo = "SO-1001";
            order.Customer = "C-042";
            order.OrderDate = new DateTime(2024, 3, 15, 9, 30, 0);
            order.GrandTotal = 106.00m;
            order.Items.Add(new JsonOrderItem { ItemCode = "A-100", Seq = 1, Qty = 2, UnitPrice = 50.00m, SubTotal = 100.00m });
            reply.Orders.Add(order);
            // The second order sets no date, no grand total and no item prices, so the printout
            // shows what JsonOrder and JsonOrderItem hold when those fields are left unset.
            order = new JsonOrder();
            order.OrderNo = "SO-1002";
            order.Customer = "C-007";
            order.Items.Add(new JsonOrderItem { ItemCode = "B-200", Seq = 1, Qty = 1.5m, UOM = "KG" });
            reply.Orders.Add(order);

            Console.WriteLine("JSON:");
            Console.WriteLine(JsonConvert.SerializeObject(reply));

            byte[] bytes = Serializer.ObjectToByteArray(reply);
            // ByteArrayToObject is told the target type but returns object, hence the cast.
            // Success, Message and every order and item field are then printed from the copy read
            // back.
            JsonOrderResp back = (JsonOrderResp)Serializer.ByteArrayToObject(bytes, typeof(JsonOrderResp));
            Console.WriteLine("BSON: {0} bytes, back: Success={1} Message={2}", bytes.Length, back.Success, back.Message);
            foreach (JsonOrder o in back.Orders)
            {
                Console.WriteLine("  {0} {1} {2:yyyy-MM-dd HH:mm} GrandTotal={3}", o.OrderNo, o.Customer, o.OrderDate, o.GrandTotal);
                foreach (JsonOrderItem i in o.Items)
                    Console.WriteLine("    {0} #{1} Qty={2} {3} UnitPrice={4} SubTotal={5}", i.ItemCode, i.Seq, i.Qty, i.UOM, i.UnitPrice, i.SubTotal);
            }

            Console.WriteLine("Readers:");
            foreach (RFIDReaderClS r in RFIDReaders.ReadersList())
                Console.WriteLine("  {0} {1}: {2}; {3}; {4}", r.Brand, r.Model, string.Join(", ", r.Antennas), string.Join(", ", r.Gpi), string.Join(", ", r.Gpo));
        }
    }
}
