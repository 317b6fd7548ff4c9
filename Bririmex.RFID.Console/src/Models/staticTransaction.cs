/*
 * Holds the movement log in one static TransactionList and persists it as Transaction.xml in the
 * application's startup folder. SaveTransactionXml writes the whole list, and LoadTransactionXml
 * replaces the in-memory list with the file's contents.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Bririmex.RFID.Console.Models
{
    public class staticTransaction
    {
        /// <summary>
        /// Shared by every caller; loading swaps in a new instance, so references taken earlier
        /// keep pointing at the old list.
        /// </summary>
        public static TransactionList transaction_list = new TransactionList();

        /// <summary>
        /// StreamWriter creates or overwrites the file, so each save replaces the previous log with
        /// the current list.
        /// </summary>
        public static void SaveTransactionXml()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TransactionList));
            TextWriter textWriter = new StreamWriter(Path.Combine(System.Windows.Forms.Application.StartupPath, "Transaction.xml"));
            serializer.Serialize(textWriter, transaction_list);
            textWriter.Close();
        }
        public static void LoadTransactionXml()
        {
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "Transaction.xml");
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(TransactionList));
                using (FileStream reader = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // A missing or unreadable file falls into the catch and leaves an empty list, so a
                    // failed load also drops any entries held before the call.
                    transaction_list = (TransactionList)deserializer.Deserialize(reader);
                }
            }
            catch (Exception) { 
                // An unreadable log is moved aside, so the next save does not overwrite it.
                if (File.Exists(path))
                {
                    File.Move(path, path + "." + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bad");
                }
                transaction_list = new TransactionList();
            }
        }
    }
    [Serializable]
    public class TransactionList
    {
        public List<TransactionData> TransactionItem { get; set; }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor, and it keeps TransactionItem from
        /// ever being null on a new list.
        /// </summary>
        public TransactionList()
        {
            this.TransactionItem = new List<TransactionData>();
        }
    }
    [Serializable]
    public class TransactionData2
    {
        public String Contractor { get; set; }
        public String BinID { get; set; }
        public DateTime TimeStamp { get; set; }
        public String TruckID { get; set; }
        public String Location { get; set; }
    }
    [Serializable]
    public class TransactionData
    {
        public String Contractor { get; set; }
        public String TruckID { get; set; }
        public String NumberPlate { get; set; }
        public String Type { get; set; }
        public DateTime TimeStamp { get; set; }
        public String Status { get; set; }
        public float Weight { get; set; }

    }

}
