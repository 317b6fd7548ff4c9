/*
 * Stands in for the CompactFormatter library, which is not available here. It keeps the one class
 * and the members that ObjectSerializer.Serializer uses, and hands the work to the framework's
 * BinaryFormatter, so the objects written must be [Serializable] like the ones it carries.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CompactFormatter
{
    public class CompactFormatterPlus
    {
        public void Serialize(Stream stream, object graph)
        {
            new BinaryFormatter().Serialize(stream, graph);
        }

        public object Deserialize(Stream stream)
        {
            return new BinaryFormatter().Deserialize(stream);
        }
    }
}
