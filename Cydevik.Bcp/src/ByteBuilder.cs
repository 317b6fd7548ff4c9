/*
 * Collects the bytes of a frame or of a payload in order. A UInt16 goes in high byte first, as
 * the frame length and every 16-bit field of a request do.
 */
using System;
using System.Collections.Generic;

namespace Cydevik.Helper
{
    public class ByteBuilder
    {
        private readonly List<byte> m_oBytes = new List<byte>();

        public void Append(sbyte value)
        {
            this.m_oBytes.Add((byte)value);
        }

        public void Append(byte value)
        {
            this.m_oBytes.Add(value);
        }

        public void Append(UInt16 value)
        {
            this.m_oBytes.Add((byte)(value >> 8));
            this.m_oBytes.Add((byte)value);
        }

        /// <summary>
        /// A null array adds nothing: a command without arguments passes null.
        /// </summary>
        public void Append(byte[] values)
        {
            if (values != null)
            {
                this.m_oBytes.AddRange(values);
            }
        }

        public byte[] GetByteArray()
        {
            return this.m_oBytes.ToArray();
        }
    }
}
