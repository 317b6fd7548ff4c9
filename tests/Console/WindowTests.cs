/*
 * Drives the kiosk window ReaderServerFrm end to end with a Zebra reader fed by a ZebraFarEnd. It
 * also checks that an unreadable Transaction.xml is kept aside, and how LoadedData reads the item
 * type and item CSV files. The window runs its own message loop on an STA thread, so every read or
 * click goes through Invoke via OnUi. Files beside the test host are written before each test and
 * deleted after it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bririmex.RFID.Console.Forms;
using Bririmex.RFID.Console.Models;
using Xunit;

namespace Bririmex.RFID.Console.Tests
{
    public class WindowTests : IDisposable
    {
        private const string Helmet1 = "E20000000000000000000001";
        private const string Helmet2 = "E20000000000000000000002";
        private const string Gloves = "E20000000000000000000003";
        private const string Truck = "30313230DDD9014000000000";

        private ReaderServerFrm form;

        public WindowTests()
        {
            // A log holding one earlier Out movement is saved and the in-memory list is then
            // emptied. The later assertions can then show that the window keeps the saved movement
            // ahead of its own.
            ReaderFactory.SetReaderType(ReaderType.Zebra);
            File.WriteAllText(Files.BesideExe("AppSetting.xml"), "<AppSetting><ClearInterval>3</ClearInterval></AppSetting>");
            staticTransaction.transaction_list = new TransactionList();
            staticTransaction.transaction_list.TransactionItem.Add(new TransactionData { TruckID = "earlier", Status = "Out" });
            staticTransaction.SaveTransactionXml();
            staticTransaction.transaction_list = new TransactionList();
        }

        public void Dispose()
        {
            // Close must run on the window's own thread, where it ends Application.Run.
            if (form != null)
            {
                form.Invoke(new Action(form.Close));
            }
            foreach (var name in new[] { "reader_config.txt", "AppSetting.xml", "Transaction.xml" })
            {
                File.Delete(Files.BesideExe(name));
            }
        }

        private T OnUi<T>(Func<T> read) => (T)form.Invoke(read);

        private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private string[][] Rows(string listName) => OnUi(() => Find<ListView>(listName).Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());

        /// <summary>
        /// Reads the log as text, joining each TruckID value to the Status that follows it, for
        /// example "earlier:Out", in file order.
        /// </summary>
        private string[] Movements() => File.ReadAllText(Files.BesideExe("Transaction.xml"))
            .Split(new[] { "<TruckID>" }, StringSplitOptions.None).Skip(1)
            .Select(t => t.Substring(0, t.IndexOf('<')) + ":" + t.Split(new[] { "<Status>" }, StringSplitOptions.None)[1].Split('<')[0])
            .ToArray();

        [Fact]
        public void KioskShowsTagsFillsCartAndLogsMovements()
        {
            using (var farEnd = new ZebraFarEnd())
            {
                var opened = new ManualResetEventSlim();
                // The window is built on the thread that runs its loop, and Shown signals that it
                // is ready for clicks.
                var ui = new Thread(() =>
                {
                    form = new ReaderServerFrm("scan");
                    form.Shown += (s, e) => opened.Set();
                    Application.Run(form);
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                Assert.True(opened.Wait(20000));
                Assert.Contains("scan", OnUi(() => form.Text));

                OnUi(() => { Find<Button>("btnStart").PerformClick(); return 0; });
                Files.Wait(() => OnUi(() => Find<Label>("lblStatus").Text) == "Zebra inventory started");
                // Five distinct EPCs go out in one batch, the last not among the constants; a
                // second batch repeats Helmet1 so that its count reaches 2.
                farEnd.Type(Helmet1, Helmet2, Gloves, Truck, "FFFF00000000000000000000");
                farEnd.Type(Helmet1);
                Files.Wait(() => Rows("lvTags").Length == 5 && Rows("lvTags").Any(r => r[2] == "2"));

                // Count column: a first click sorts ascending, a second descending.
                var tags = OnUi(() => Find<ListView>("lvTags"));
                // OnColumnClick is protected, so reflection stands in for clicking the header of
                // column 2, the count column.
                var columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                OnUi(() => columnClick.Invoke(tags, new object[] { new ColumnClickEventArgs(2) }));
                // Ascending order puts a count of 1 first; descending then puts Helmet1, with its
                // count of 2, on top.
                Assert.Equal("1", Rows("lvTags")[0][2]);
                OnUi(() => columnClick.Invoke(tags, new object[] { new ColumnClickEventArgs(2) }));
                Assert.Equal(new[] { Helmet1, "Safety Helmet", "2" }, Rows("lvTags")[0].Take(3));
                Assert.Contains(Rows("lvTags"), r => r[0] == Truck && r[1] == "JPG1234");

                // The cart groups tags by item: two helmets come to 51.00 and one pair of gloves
                // to 8.90, for a total of 51.00 + 8.90 = 59.90. The truck and the unknown EPC add
                // nothing.
                Assert.Equal(new[] { new[] { "Safety Helmet", "2", "51.00" }, new[] { "Work Gloves", "1", "8.90" } }, Rows("lvCart"));
                Assert.Equal("Total: 59.90", OnUi(() => Find<Label>("lblTotal").Text));
                Assert.Equal(new[] { "earlier:Out", Truck + ":In" }, Movements());

                // Nothing more is read: after ClearInterval every tag leaves, and the truck goes out.
                Files.Wait(() => Rows("lvTags").Length == 0);
                Assert.Empty(Rows("lvCart"));
                Assert.Equal("Total: 0.00", OnUi(() => Find<Label>("lblTotal").Text));
                Assert.Equal(new[] { "earlier:Out", Truck + ":In", Truck + ":Out" }, Movements());
            }
        }

        [Fact]
        public void UnreadableLogIsMovedAsideNotOverwritten()
        {
            var path = Files.BesideExe("Transaction.xml");
            File.WriteAllText(path, "<TransactionList><TransactionItem><TransactionData><TruckID>half");
            staticTransaction.LoadTransactionXml();
            staticTransaction.transaction_list.TransactionItem.Add(new TransactionData { TruckID = "next", Status = "In" });
            staticTransaction.SaveTransactionXml();

            // The unreadable file is expected under a name matching Transaction.xml.*.bad with its
            // content unchanged. The new save holds only the movement added after the load.
            var aside = Directory.GetFiles(Application.StartupPath, "Transaction.xml.*.bad");
            var kept = aside.Select(File.ReadAllText).ToArray();
            // The moved files are deleted before the asserts, so none is left behind even when an
            // assert fails.
            Array.ForEach(aside, File.Delete);
            Assert.Equal(new[] { "<TransactionList><TransactionItem><TransactionData><TruckID>half" }, kept);
            Assert.Equal(new[] { "next:In" }, Movements());
        }
    }

    public class CatalogueTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh temporary folder, which becomes the working directory, because
        /// the test writes and LoadedData reads the relative ItemsData paths.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalogue" + Guid.NewGuid().ToString("N"));
        private readonly string working = Environment.CurrentDirectory;

        public CatalogueTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "ItemsData"));
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // The working directory is restored before the folder is deleted, since Windows will
            // not delete a directory that is a process's current one.
            Environment.CurrentDirectory = working;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Each row breaks one rule: a price that is not a number, zero points, an item whose type
        /// code is not defined, and an empty EPC.
        /// </summary>
        [Theory]
        [InlineData("T1,Cap,,abc,1", "E1,T1", "Invalid item(s) price! Please check the data.")]
        [InlineData("T1,Cap,,2.5,0", "E1,T1", "Invalid item(s) redemption points! Please check the data.")]
        [InlineData("T1,Cap,,2.5,1", "E1,T9", "Invalid item(s) type! Please check the data.")]
        [InlineData("T1,Cap,,2.5,1", ",T1", "Invalid item(s) EPC! Please check the data.")]
        public void BadCatalogueRowStopsTheLoadWithItsMessage(string typeRow, string itemRow, string message)
        {
            File.WriteAllText("ItemsData/RFIDAutomatedCheckoutSystem_ItemType.csv", "Code,Name,Desc,Price,Points,Image\n" + typeRow + "\n");
            File.WriteAllText("ItemsData/RFIDAutomatedCheckoutSystem_Items.csv", "Epc,Type\n" + itemRow + "\n");
            var data = new LoadedData();
            // Both loads run inside the lambda, because the bad row may be caught by either step.
            var ex = Assert.Throws<Exception>(() => { data.ProcessItemType(); data.ProcessItemsData(); });
            Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void CatalogueLinksItemsToTheirTypeWithRoundedPrice()
        {
            File.WriteAllText("ItemsData/RFIDAutomatedCheckoutSystem_ItemType.csv", "Code,Name,Desc,Price,Points,Image\nT1,Cap,Blue,3.14159,2,cap.png\n");
            File.WriteAllText("ItemsData/RFIDAutomatedCheckoutSystem_Items.csv", "Epc,Type\nE1,T1\n");
            var data = new LoadedData();
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the comma is the decimal separator, so the price 3.14159 loads as 3.14
            // only if the file is parsed without the thread's culture; the loaded price is rounded
            // to two places.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                data.ProcessItemType();
                data.ProcessItemsData();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(3.14m, data.ItemListing["E1"].Type.Pricing);
            Assert.Equal("Cap", data.ItemListing["E1"].Type.ItemName);
        }
    }
}
