/*
 * Gives derived classes a binary format built by reflection. Serialize writes each public field of
 * the runtime type that is not static, readonly or [NonSerialized], using BinaryWriter.
 * Deserialize reads the same fields back with BinaryReader, and Sizeof predicts how many bytes
 * Serialize will write. All three walk GetFields in the order it returns and choose a case by the
 * field type's name, so the three switch statements must stay in step: a type handled in one
 * method but not in another shifts every field after it. No lengths or type tags are written, so
 * the reader must already know the concrete type and every array length.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

namespace melreVel
{
    /// <summary>
    /// Abstract base class. The public fields of the derived type define the wire layout, so adding
    /// a public field of a supported type adds it to the stream.
    /// </summary>
    public abstract class BinarySerialize
    {
        // routines

        public void Deserialize(Stream st)
        {
            // The reader is not disposed here, so the caller's stream is left open.
            BinaryReader br;
            Type t;

            br = new BinaryReader(st);
            t = this.GetType();

            // GetFields returns only public fields, so private and protected fields never reach
            // the stream.
            FieldInfo[] fi = t.GetFields();
            foreach (FieldInfo fieldInfo in fi)
            {
                // Readonly, static and [NonSerialized] fields are skipped, which keeps the field
                // list identical to the one Serialize writes.
                if ((fieldInfo.IsInitOnly == true) ||
                    (fieldInfo.IsStatic == true) ||
                    (fieldInfo.IsNotSerialized == true)) continue;

                // Cases match the CLR type name: an int field matches "Int32" and an int[] field
                // matches "Int32[]". Each scalar read consumes the same byte count that Sizeof
                // adds for it, for example 16 for Decimal and 8 for Double.
                switch (fieldInfo.FieldType.Name)
                {
                    // ReadBoolean consumes one byte, and any nonzero byte reads as true.
                    case "Boolean": fieldInfo.SetValue(this, br.ReadBoolean()); break;
                    case "Byte": fieldInfo.SetValue(this, br.ReadByte()); break;
                    // ReadChar decodes one character with the reader's default UTF-8 encoding, so
                    // it may use more than one byte, as Sizeof counts it.
                    case "Char": fieldInfo.SetValue(this, br.ReadChar()); break;
                    case "Decimal": fieldInfo.SetValue(this, br.ReadDecimal()); break;
                    case "Double": fieldInfo.SetValue(this, br.ReadDouble()); break;
                    case "Int16": fieldInfo.SetValue(this, br.ReadInt16()); break;
                    case "Int32": fieldInfo.SetValue(this, br.ReadInt32()); break;
                    case "Int64": fieldInfo.SetValue(this, br.ReadInt64()); break;
                    case "SByte": fieldInfo.SetValue(this, br.ReadSByte()); break;
                    case "Single": fieldInfo.SetValue(this, br.ReadSingle()); break;
                    case "UInt16": fieldInfo.SetValue(this, br.ReadUInt16()); break;
                    case "UInt32": fieldInfo.SetValue(this, br.ReadUInt32()); break;
                    case "UInt64": fieldInfo.SetValue(this, br.ReadUInt64()); break;

                    // Array cases fill the array already held by the field, element by element.
                    // The object must therefore be built with every array at its final length
                    // before reading. A null array field throws when its Length is read, and an
                    // empty array consumes nothing.
                    case "Boolean[]":
                        bool[] value0x = (bool[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value0x.Length; ix++) value0x[ix] = br.ReadBoolean();
                        // SetValue stores the same array reference back, so the only change is the
                        // in-place fill.
                        fieldInfo.SetValue(this, value0x);
                        break;
                    case "Byte[]":
                        byte[] value1x = (byte[])fieldInfo.GetValue(this);
                        // ReadBytes returns fewer bytes than asked for at the end of the stream;
                        // that ends the read as the other fields do, and the field keeps its length.
                        byte[] read1x = br.ReadBytes(value1x.Length);
                        if (read1x.Length < value1x.Length) throw new EndOfStreamException();
                        // The field receives the new array from ReadBytes, not the original one;
                        // the check above guarantees the two have the same length.
                        fieldInfo.SetValue(this, read1x);
                        break;
                    case "Char[]":
                        char[] value2x = (char[])fieldInfo.GetValue(this);
                        // The character count comes from the existing array; the byte count
                        // depends on the UTF-8 content, as Sizeof counts it.
                        fieldInfo.SetValue(this, br.ReadChars(value2x.Length));
                        break;
                    // Each decimal takes 16 bytes, so a three-element array consumes 48.
                    case "Decimal[]":
                        decimal[] value3x = (decimal[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value3x.Length; ix++) value3x[ix] = br.ReadDecimal();
                        fieldInfo.SetValue(this, value3x);
                        break;
                    case "Double[]":
                        double[] value4x = (double[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value4x.Length; ix++) value4x[ix] = br.ReadDouble();
                        fieldInfo.SetValue(this, value4x);
                        break;
                    case "Int16[]":
                        Int16[] value5x = (Int16[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value5x.Length; ix++) value5x[ix] = br.ReadInt16();
                        fieldInfo.SetValue(this, value5x);
                        break;
                    case "Int32[]":
                        Int32[] value6x = (Int32[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value6x.Length; ix++) value6x[ix] = br.ReadInt32();
                        fieldInfo.SetValue(this, value6x);
                        break;
                    case "Int64[]":
                        Int64[] value7x = (Int64[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value7x.Length; ix++) value7x[ix] = br.ReadInt64();
                        fieldInfo.SetValue(this, value7x);
                        break;
                    case "SByte[]":
                        sbyte[] value8x = (sbyte[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value8x.Length; ix++) value8x[ix] = br.ReadSByte();
                        fieldInfo.SetValue(this, value8x);
                        break;
                    case "Single[]":
                        float[] value9x = (float[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value9x.Length; ix++) value9x[ix] = br.ReadSingle();
                        fieldInfo.SetValue(this, value9x);
                        break;
                    case "UInt16[]":
                        UInt16[] value10x = (UInt16[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value10x.Length; ix++) value10x[ix] = br.ReadUInt16();
                        fieldInfo.SetValue(this, value10x);
                        break;
                    case "UInt32[]":
                        UInt32[] value11x = (UInt32[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value11x.Length; ix++) value11x[ix] = br.ReadUInt32();
                        fieldInfo.SetValue(this, value11x);
                        break;
                    case "UInt64[]":
                        UInt64[] value12x = (UInt64[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value12x.Length; ix++) value12x[ix] = br.ReadUInt64();
                        fieldInfo.SetValue(this, value12x);
                        break;
                    // Unsupported types read no bytes and keep their current value. This covers
                    // string, enums, nested objects and arrays of other types. The console message
                    // ends with the name of the skipped type.
                    default:
                        System.Console.WriteLine("このフィールドはサポートされていないため、無視されます。" + fieldInfo.FieldType.Name);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the same fields in the same order that Deserialize reads them, with no header,
        /// lengths or separators, so the byte total matches Sizeof for the same field values.
        /// </summary>
        public void Serialize(Stream st)
        {
            BinaryWriter bw;
            Type t;

            // The writer is neither flushed nor disposed here. The caller keeps ownership of st.
            bw = new BinaryWriter(st);
            t = this.GetType();

            FieldInfo[] fi = t.GetFields();
            foreach (FieldInfo fieldInfo in fi)
            {
                if ((fieldInfo.IsInitOnly == true) ||
                    (fieldInfo.IsStatic == true) ||
                    (fieldInfo.IsNotSerialized == true)) continue;

                switch (fieldInfo.FieldType.Name)
                {
                    // Each value is unboxed with a cast that matches its case, so the Write
                    // overload chosen pairs with the matching Read call in Deserialize.
                    case "Boolean": bw.Write((bool)fieldInfo.GetValue(this)); break;
                    case "Byte": bw.Write((byte)fieldInfo.GetValue(this)); break;
                    case "Char": bw.Write((char)fieldInfo.GetValue(this)); break;
                    case "Decimal": bw.Write((decimal)fieldInfo.GetValue(this)); break;
                    case "Double": bw.Write((double)fieldInfo.GetValue(this)); break;
                    case "Int16": bw.Write((Int16)fieldInfo.GetValue(this)); break;
                    case "Int32": bw.Write((Int32)fieldInfo.GetValue(this)); break;
                    case "Int64": bw.Write((Int64)fieldInfo.GetValue(this)); break;
                    case "SByte": bw.Write((SByte)fieldInfo.GetValue(this)); break;
                    case "Single": bw.Write((Single)fieldInfo.GetValue(this)); break;
                    case "UInt16": bw.Write((UInt16)fieldInfo.GetValue(this)); break;
                    case "UInt32": bw.Write((UInt32)fieldInfo.GetValue(this)); break;
                    case "UInt64": bw.Write((UInt64)fieldInfo.GetValue(this)); break;

                    // Boolean arrays and the other numeric arrays are written one element at a
                    // time in index order. Only byte and char arrays go out in a single call.
                    case "Boolean[]":
                        bool[] value0x = (bool[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value0x.Length; ix++) bw.Write(value0x[ix]);
                        break;
                    case "Byte[]":
                        byte[] value1x = (byte[])fieldInfo.GetValue(this);
                        bw.Write(value1x, 0, value1x.Length);
                        break;
                    case "Char[]":
                        char[] value2x = (char[])fieldInfo.GetValue(this);
                        // Chars are encoded with the writer's default UTF-8 encoding, so four
                        // ASCII characters write 4 bytes while four kana write 12.
                        bw.Write(value2x, 0, value2x.Length);
                        break;
                    case "Decimal[]":
                        decimal[] value3x = (decimal[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value3x.Length; ix++) bw.Write(value3x[ix]);
                        break;
                    case "Double[]":
                        double[] value4x = (double[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value4x.Length; ix++) bw.Write(value4x[ix]);
                        break;
                    case "Int16[]":
                        Int16[] value5x = (Int16[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value5x.Length; ix++) bw.Write(value5x[ix]);
                        break;
                    case "Int32[]":
                        Int32[] value6x = (Int32[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value6x.Length; ix++) bw.Write(value6x[ix]);
                        break;
                    case "Int64[]":
                        Int64[] value7x = (Int64[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value7x.Length; ix++) bw.Write(value7x[ix]);
                        break;
                    case "SByte[]":
                        sbyte[] value8x = (sbyte[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value8x.Length; ix++) bw.Write(value8x[ix]);
                        break;
                    case "Single[]":
                        float[] value9x = (float[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value9x.Length; ix++) bw.Write(value9x[ix]);
                        break;
                    case "UInt16[]":
                        UInt16[] value10x = (UInt16[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value10x.Length; ix++) bw.Write(value10x[ix]);
                        break;
                    case "UInt32[]":
                        UInt32[] value11x = (UInt32[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value11x.Length; ix++) bw.Write(value11x[ix]);
                        break;
                    case "UInt64[]":
                        UInt64[] value12x = (UInt64[])fieldInfo.GetValue(this);
                        for (int ix = 0; ix < value12x.Length; ix++) bw.Write(value12x[ix]);
                        break;
                    // Unsupported types are skipped here as well, so they contribute nothing to
                    // the stream, matching Deserialize and Sizeof.
                    default:
                        System.Console.WriteLine("このフィールドはサポートされていないため、無視されます。" + fieldInfo.FieldType.Name);
                        break;
                }
            }
        }

        /// <summary>
        /// Decodes the whole buffer as Shift-JIS. Zero padding left by SetBuffer is not trimmed, so
        /// it comes back as trailing '\0' characters.
        /// </summary>
        protected string GetString(byte[] buf)
        {
            Encoding enc = System.Text.Encoding.GetEncoding("shift-jis");
            return enc.GetString(buf);
        }

        /// <summary>
        /// Writes src into an existing fixed-size byte array in Shift-JIS and zeroes the array
        /// first, so a shorter string leaves none of the old bytes behind. Writing into the same
        /// array keeps its length, which Deserialize and Sizeof rely on. GetBytes throws
        /// ArgumentException if the encoded string needs more bytes than buf holds; by then the
        /// zero fill has already run.
        /// </summary>
        protected void SetBuffer(ref byte[] buf, string src)
        {
            for (int ix = 0; ix < buf.Length; ix++) buf[ix] = 0;
            Encoding enc = System.Text.Encoding.GetEncoding("shift-jis");
            enc.GetBytes(src, 0, src.Length, buf, 0);
        }

        /// <summary>
        /// Adds up the bytes Serialize would write for the current field values. Scalars count a
        /// fixed size, arrays count length times element size, and chars count their UTF-8 bytes.
        /// For sHDR, with four 32-bit fields, the result is 4 + 4 + 4 + 4 = 16. Array and char
        /// sizes depend on the current contents, so call this after the fields are filled.
        /// </summary>
        public int Sizeof()
        {
            int len = 0;

            Type t = this.GetType();

            FieldInfo[] fi = t.GetFields();
            foreach (FieldInfo fieldInfo in fi)
            {
                // Skips the same fields as Serialize and Deserialize.
                if ((fieldInfo.IsInitOnly == true) ||
                    (fieldInfo.IsStatic == true) ||
                    (fieldInfo.IsNotSerialized == true)) continue;

                switch (fieldInfo.FieldType.Name)
                {
                    // BinaryWriter writes a bool as 1 byte.
                    case "Boolean": len += 1; break;
                    case "Byte": len++; break;
                    // A char is written as UTF-8, so it counts its UTF-8 bytes.
                    case "Char": len += Encoding.UTF8.GetByteCount(new char[] { (char)fieldInfo.GetValue(this) }); break;
                    case "Decimal": len += 16; break;
                    case "Double": len += 8; break;
                    case "Int16": len += 2; break;
                    case "Int32": len += 4; break;
                    case "Int64": len += 8; break;
                    case "SByte": len += 1; break;
                    case "Single": len += 4; break;
                    case "UInt16": len += 2; break;
                    case "UInt32": len += 4; break;
                    case "UInt64": len += 8; break;
                    case "Boolean[]":
                        bool[] value0x = (bool[])fieldInfo.GetValue(this);
                        // Each bool array element is written as a single byte.
                        len += value0x.Length;
                        break;
                    case "Byte[]":
                        byte[] value1x = (byte[])fieldInfo.GetValue(this);
                        len += value1x.Length;
                        break;
                    // Counts encoded bytes rather than characters, so {'a','b'} adds 2 while two
                    // kana add 6.
                    case "Char[]":
                        char[] value2x = (char[])fieldInfo.GetValue(this);
                        len += Encoding.UTF8.GetByteCount(value2x);
                        break;
                    // 16 bytes per decimal, matching ReadDecimal and Write(decimal).
                    case "Decimal[]":
                        decimal[] value3x = (decimal[])fieldInfo.GetValue(this);
                        len += value3x.Length * 16;
                        break;
                    case "Double[]":
                        double[] value4x = (double[])fieldInfo.GetValue(this);
                        len += value4x.Length * 8;
                        break;
                    case "Int16[]":
                        Int16[] value5x = (Int16[])fieldInfo.GetValue(this);
                        len += value5x.Length * 2;
                        break;
                    case "Int32[]":
                        Int32[] value6x = (Int32[])fieldInfo.GetValue(this);
                        len += value6x.Length * 4;
                        break;
                    case "Int64[]":
                        Int64[] value7x = (Int64[])fieldInfo.GetValue(this);
                        len += value7x.Length * 8;
                        break;
                    case "SByte[]":
                        sbyte[] value8x = (sbyte[])fieldInfo.GetValue(this);
                        len += value8x.Length;
                        break;
                    case "Single[]":
                        float[] value9x = (float[])fieldInfo.GetValue(this);
                        len += value9x.Length * 4;
                        break;
                    case "UInt16[]":
                        UInt16[] value10x = (UInt16[])fieldInfo.GetValue(this);
                        len += value10x.Length * 2;
                        break;
                    case "UInt32[]":
                        UInt32[] value11x = (UInt32[])fieldInfo.GetValue(this);
                        len += value11x.Length * 4;
                        break;
                    case "UInt64[]":
                        UInt64[] value12x = (UInt64[])fieldInfo.GetValue(this);
                        len += value12x.Length * 8;
                        break;
                    // Unsupported types add 0, in line with the other two methods skipping them.
                    default:
                        System.Console.WriteLine("このフィールドはサポートされていないため、無視されます。" + fieldInfo.FieldType.Name);
                        break;
                }
            }

            return len;
        }

        /// <summary>
        /// Narrows Sizeof to Int16. In an unchecked context a size above 32767 wraps, so 40000
        /// becomes -25536.
        /// </summary>
        public Int16 ShortSizeof()
        {
            return (Int16)this.Sizeof();
        }
    }
}
