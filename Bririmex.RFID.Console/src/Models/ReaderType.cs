/*
 * The reader brands the program can drive; reader_config.txt names one of them.
 */
namespace Bririmex.RFID.Console.Models
{
    public enum ReaderType
    {
        Zebra,
        Cydevik
    }
}
