/*
 * Turns an object graph into a byte array and back using CompactFormatterPlus, passing null
 * through in both directions.
 */
using CompactFormatter;
using System;
using System.Linq;
using System.IO;

namespace ObjectSerializer
{
    public class Serializer
    {
        public byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null) return null;

            CompactFormatterPlus cf = new CompactFormatterPlus();
            MemoryStream ms = new MemoryStream();
            cf.Serialize(ms, obj);
            return ms.ToArray();
        }

        /// <summary>
        /// Returns a plain Object, so callers cast it to the expected type.
        /// </summary>
        public Object ByteArrayToObject(byte[] arrBytes)
        {
            if (arrBytes == null) return null;

            MemoryStream memStream = new MemoryStream();
            CompactFormatterPlus cf = new CompactFormatterPlus();
            memStream.Write(arrBytes, 0, arrBytes.Length);
            // Write leaves the position at the end; rewinding lets Deserialize read from the first
            // byte.
            memStream.Seek(0, SeekOrigin.Begin);
            return cf.Deserialize(memStream);
        }
    }
}
