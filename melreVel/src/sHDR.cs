/*
 * Message header whose four public 32-bit fields serialize to 16 bytes.
 */
using System;

namespace melreVel
{
    public class sHDR : BinarySerialize
    {
        public Int32 ID;
        public Int32 MsgCode;
        public Int32 MsgType;
        public UInt32 Length;
    }
}
