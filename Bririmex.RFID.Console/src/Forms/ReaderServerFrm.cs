/*
 * The kiosk's single window. On opening it loads the catalogue and the movement log, builds the
 * configured reader and connects. Each EPC read shows as one row of the tag list; a catalogue item
 * goes into the cart, a truck or bin writes an "In" movement. A tag not seen for ClearInterval
 * seconds leaves the list, and with it the cart or, for a truck or bin, writes an "Out" movement.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Bririmex.RFID.Console.Helpers;
using Bririmex.RFID.Console.Models;

namespace Bririmex.RFID.Console.Forms
{
    public class ReaderServerFrm : Form
    {
        /// <summary>
        /// The catalogue is keyed by EPC. ShowTag and ClearTimer_Tick call TagName and
        /// ArrivedOrLeft, and both look tags up in ItemListing. OnLoad fills it before any reader
        /// exists, so no tag is looked up against an empty catalogue unless loading failed.
        /// </summary>
        private readonly LoadedData loadedData = new LoadedData();
        /// <summary>
        /// Holds the cart. ArrivedOrLeft adds or removes an item's type here, and RefreshCart
        /// redraws lvCart and the total from detectedItems.
        /// </summary>
        private readonly DetectedList detectedList = new DetectedList();
        /// <summary>
        /// Holds one entry per EPC currently shown. Its keys match the Name of each lvTags row, so
        /// ShowTag adds to both and ClearTimer_Tick removes from both; changing one without the
        /// other breaks the Items[key] lookup in ShowTag.
        /// </summary>
        private readonly Dictionary<String, ScannedTag> scannedTags = new Dictionary<String, ScannedTag>();
        private readonly ListViewColumnSorter tagSorter = new ListViewColumnSorter();
        private readonly ListView lvTags = new ListView { Name = "lvTags", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly ListView lvCart = new ListView { Name = "lvCart", Dock = DockStyle.Right, Width = 360, View = View.Details };
        private readonly Label lblTotal = new Label { Name = "lblTotal", Dock = DockStyle.Bottom, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        private readonly Label lblStatus = new Label { Name = "lblStatus", Dock = DockStyle.Bottom };
        /// <summary>
        /// Ticks once a second. A tag therefore leaves between clearInterval and about one second
        /// later: with clearInterval 5 and a last sighting at 10:00:00, a tick at 10:00:04.9 keeps
        /// it (4.9 &lt; 5) and the next tick at 10:00:05.9 removes it.
        /// </summary>
        private readonly Timer clearTimer = new Timer { Interval = 1000 };
        private IReaderInterface reader;
        /// <summary>
        /// Holds seconds, read from AppSetting.xml in OnLoad. The timer starts only after it is
        /// set.
        /// </summary>
        private int clearInterval;

        /// <summary>
        /// The mode only appears in the window title.
        /// </summary>
        public ReaderServerFrm(String mode)
        {
            this.Text = "Bririmex RFID Console - " + mode;
            this.Width = 1000;
            this.Height = 600;

            lvTags.Columns.Add("EPC", 260);
            lvTags.Columns.Add("Name", 160);
            lvTags.Columns.Add("Count", 70);
            lvTags.Columns.Add("Last Seen", 150);
            lvTags.ListViewItemSorter = tagSorter;
            lvTags.ColumnClick += LvTags_ColumnClick;
            lvCart.Columns.Add("Item", 170);
            lvCart.Columns.Add("Qty", 50);
            lvCart.Columns.Add("Price", 100);

            var btnStart = new Button { Name = "btnStart", Text = "Start", Dock = DockStyle.Left };
            var btnStop = new Button { Name = "btnStop", Text = "Stop", Dock = DockStyle.Left };
            // The null-conditional makes Start and Stop do nothing until OnLoad has created a
            // reader, and for good if creating it threw. The bool each call returns is not used.
            btnStart.Click += (s, e) => reader?.StartInventory();
            btnStop.Click += (s, e) => reader?.StopInventory();
            var buttons = new Panel { Dock = DockStyle.Top, Height = 32 };
            // Controls later in a collection dock first. Start, added last, therefore takes the
            // far left and Stop sits to its right.
            buttons.Controls.Add(btnStop);
            buttons.Controls.Add(btnStart);

            // The Fill list is added first so it docks last and takes whatever space the buttons,
            // labels and cart leave.
            this.Controls.Add(lvTags);
            this.Controls.Add(lvCart);
            this.Controls.Add(lblTotal);
            this.Controls.Add(lblStatus);
            this.Controls.Add(buttons);
            clearTimer.Tick += ClearTimer_Tick;
        }

        /// <summary>
        /// The catalogue, movement log, ClearInterval and the first cart drawing are all ready
        /// before the reader is built, so the first TagRead finds them in place. Only catalogue
        /// errors and reader setup errors are caught here; a failure loading the transaction XML or
        /// AppSetting.xml leaves OnLoad with the exception.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // An exception in either call shows a warning and startup goes on, with the
                // catalogue holding whatever was loaded before the failure.
                loadedData.ProcessItemType();
                loadedData.ProcessItemsData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Catalogue Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            staticTransaction.LoadTransactionXml();
            using (var settings = File.OpenRead(Path.Combine(Application.StartupPath, "AppSetting.xml")))
            {
                clearInterval = ((AppSetting)new XmlSerializer(typeof(AppSetting)).Deserialize(settings)).ClearInterval;
            }
            // Draws the cart and its total once before any tag is read.
            RefreshCart();
            clearTimer.Start();

            try
            {
                // int.Parse throws if ReaderPort is missing or not a number. The catch below then
                // shows the message in the status bar and leaves reader null.
                var config = new ReaderConfig
                {
                    ReaderIP = ConfigurationManager.AppSettings["ReaderIP"],
                    ReaderPort = int.Parse(ConfigurationManager.AppSettings["ReaderPort"])
                };
                reader = ReaderFactory.CreateReader(config);
                // The handlers are attached before Connect, so status and error messages raised
                // while connecting reach the label. Each handler passes its work to the window
                // thread through OnUiThread.
                reader.TagRead += (s, tag) => OnUiThread(() => ShowTag(tag));
                reader.StatusChanged += (s, text) => OnUiThread(() => lblStatus.Text = text);
                reader.ErrorOccurred += (s, text) => OnUiThread(() => lblStatus.Text = text);
                // The bool Connect returns is not checked; a failure shows only through
                // ErrorOccurred or the catch below.
                reader.Connect();
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The timer stops first so no tick runs while the reader is being shut down.
            clearTimer.Stop();
            if (reader != null)
            {
                reader.StopInventory();
                reader.Disconnect();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Reader events arrive on the reader's own thread, so they are handed to the window's.
        /// </summary>
        private void OnUiThread(Action action)
        {
            // Before the window handle exists or after disposal the action is dropped. BeginInvoke
            // queues it without waiting for it to run.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(action);
            }
        }

        /// <summary>
        /// The first sighting of an EPC creates its entry and row and counts as an arrival. Every
        /// read, including that first one, adds SeenCount and updates the time and antenna. Two
        /// reads with SeenCount 1 and 3 give Count 4.
        /// </summary>
        private void ShowTag(TagReadData tag)
        {
            ScannedTag scanned;
            if (!scannedTags.TryGetValue(tag.TagID, out scanned))
            {
                scanned = new ScannedTag { TagEPC = tag.TagID, Name = TagName(tag.TagID) };
                scannedTags.Add(tag.TagID, scanned);
                lvTags.Items.Add(new ListViewItem(new[] { tag.TagID, scanned.Name, "", "" }) { Name = tag.TagID });
                // The arrival fires only on first sight, so cart quantities count distinct tags
                // present, not reads.
                ArrivedOrLeft(tag.TagID, true);
            }
            scanned.Count += (int)tag.SeenCount;
            // ClearTimer_Tick compares LastSeen with DateTime.Now, so the reader's Timestamp must
            // be local time. CydevikReaderInterface sets it from DateTime.Now.
            scanned.LastSeen = tag.Timestamp;
            scanned.ScannedAntenna = tag.AntennaID;
            var row = lvTags.Items[tag.TagID];
            row.SubItems[2].Text = scanned.Count.ToString();
            row.SubItems[3].Text = scanned.LastSeen.ToString("yyyy-MM-dd HH:mm:ss");
            // The list is re-sorted after every read so a changing Count or Last Seen keeps the
            // chosen order.
            lvTags.Sort();
        }

        /// <summary>
        /// The catalogue is checked first, then the truck list, whose element 0 is the number
        /// plate. An EPC in neither gives an empty name.
        /// </summary>
        private String TagName(String epc)
        {
            ItemsData item;
            if (loadedData.ItemListing.TryGetValue(epc, out item))
            {
                return item.Type.ItemName;
            }
            List<String> truck;
            return TruckList.TruckEPC.TryGetValue(epc, out truck) ? truck[0] : "";
        }

        private void ClearTimer_Tick(object sender, EventArgs e)
        {
            // The loop runs over a copy because removing from the dictionary while enumerating it
            // would throw.
            foreach (var scanned in new List<ScannedTag>(scannedTags.Values))
            {
                if ((DateTime.Now - scanned.LastSeen).TotalSeconds < clearInterval)
                {
                    continue;
                }
                scannedTags.Remove(scanned.TagEPC);
                lvTags.Items.RemoveByKey(scanned.TagEPC);
                // The departure is handled after the entry and row are gone; an EPC seen again
                // later counts as a fresh arrival in ShowTag.
                ArrivedOrLeft(scanned.TagEPC, false);
            }
        }

        /// <summary>
        /// A catalogue item goes into or out of the cart; a truck or bin moves in or out.
        /// </summary>
        private void ArrivedOrLeft(String epc, bool arrived)
        {
            // An EPC in both the catalogue and the truck list is treated as a catalogue item only.
            // An EPC in neither changes nothing.
            ItemsData item;
            if (loadedData.ItemListing.TryGetValue(epc, out item))
            {
                if (arrived)
                {
                    detectedList.AddItem(item.Type);
                }
                else
                {
                    detectedList.RemoveItem(item.Type);
                }
                RefreshCart();
            }
            else if (TruckList.TruckEPC.ContainsKey(epc))
            {
                LogMovement(epc, arrived ? "In" : "Out");
            }
        }

        private void LogMovement(String epc, String status)
        {
            // Element 0 is the number plate, 1 the contractor and 2 the type, the same order
            // TagName relies on for element 0.
            var truck = TruckList.TruckEPC[epc];
            staticTransaction.transaction_list.TransactionItem.Add(new TransactionData
            {
                Contractor = truck[1],
                TruckID = epc,
                NumberPlate = truck[0],
                Type = truck[2],
                TimeStamp = DateTime.Now,
                Status = status
            });
            // The whole log is saved after every single movement.
            staticTransaction.SaveTransactionXml();
        }

        private void RefreshCart()
        {
            // The total is the sum of Pricing × Qty over the cart. Three items at 2.50 give a row
            // price of 7.50, added to the total.
            decimal total = 0;
            // The cart is cleared and redrawn in full on each call.
            lvCart.Items.Clear();
            foreach (DetectedItem detected in detectedList.detectedItems)
            {
                decimal price = detected.Type.Pricing * detected.Qty;
                total += price;
                lvCart.Items.Add(new ListViewItem(new[] { detected.Type.ItemName, detected.Qty.ToString(), price.ToString("0.00") }));
            }
            lblTotal.Text = "Total: " + total.ToString("0.00");
        }

        private void LvTags_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column already sorted ascending flips it to descending. Any other
            // click, whether on a new column or on the same column while descending, sorts
            // ascending by the clicked column.
            if (e.Column == tagSorter.SortColumn && tagSorter.Order == SortOrder.Ascending)
            {
                tagSorter.Order = SortOrder.Descending;
            }
            else
            {
                tagSorter.SortColumn = e.Column;
                tagSorter.Order = SortOrder.Ascending;
            }
            lvTags.Sort();
        }
    }
}
