/*
 * Where the networked (Zebra) reader listens.
 */
using System;

namespace Bririmex.RFID.Console.Models
{
    public class ReaderConfig
    {
        public String ReaderIP { get; set; }
        public int ReaderPort { get; set; }
    }
}
