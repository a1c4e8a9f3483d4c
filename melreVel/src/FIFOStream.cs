/*
 * Queues bytes in memory. Write appends at the tail and Read removes from the head. iOffset marks
 * the first unread byte in memBuf and iLength counts the unread bytes, so Length reports only
 * unread data. Moving Position forward or calling RemoveDatas discards bytes without copying them.
 * The next Write shifts the unread bytes to the front and reuses the freed slots before growing
 * the list. Seek and SetLength throw.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace melreVel
{
    public class FIFOStream : Stream
    {
        private List<byte> memBuf = new List<byte>();
        private long iOffset=0;
        private long iLength=0;


        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override void Flush()
        {
        }

        public override long Length
        {
            get { return iLength; }
        }

        public override long Position
        {
            get
            {
                return this.iOffset;
            }
            set
            {
                // Position can only move forward within the unread data. Moving backward or past
                // the end throws OutOfMemoryException.
                if (value < iOffset)
                    throw new OutOfMemoryException();
                if (iOffset + iLength < value)
                    throw new OutOfMemoryException();

                // The bytes passed over are no longer unread.
                iLength -= value - iOffset;
                iOffset = value;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int ix;
            // Copies at most the smaller of count and iLength. With 5 bytes queued and count 8, it
            // copies 5 and returns 5; an empty queue returns 0.
            for (ix=0; ix<count; ix++)
            {
                if (ix >= iLength)
                    break;

                buffer[offset + ix] = memBuf[(int)(iOffset + ix)];
            }
            iOffset += ix;
            iLength -= ix;

            return ix;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotImplementedException();
        }

        public override void SetLength(long value)
        {
            throw new NotImplementedException();
        }

        public void RemoveDatas(long length)
        {
            // -1 discards all queued data. memBuf keeps its slots so Write can reuse them.
            if (length == -1)
            {
                iOffset = 0;
                iLength = 0;
                return;
            }

            if (length > this.iLength)
                throw new OutOfMemoryException();
            this.iOffset += length;
            this.iLength -= length;
        }

        public byte[] ToArray()
        {
            // Returns a copy of the unread bytes without consuming them.
            byte[] ret = new byte[iLength];

            memBuf.CopyTo((int)iOffset, ret, 0, (int)iLength);

            return ret;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Compacts the buffer by moving the iLength unread bytes to index 0, so new data can
            // follow them directly.
            if (this.iOffset > 0)
            {
                for (int i = 0; i < iLength; i++)
                    memBuf[i] = memBuf[i + (int)this.iOffset];
                this.iOffset = 0;
            }

            // Free slots past the unread data are overwritten first. With 10 slots, 4 unread bytes
            // and count 8, six bytes overwrite slots 4 to 9 and the remaining two are appended.
            int minLength = (int)(memBuf.Count - iLength);
            if (minLength > count)
                minLength = count;
            for (int i = 0; i < minLength; i++)
                memBuf[(int)(i + this.iLength)] = buffer[offset + i];
            if (memBuf.Count - iLength < count)
                for (int i = minLength; i < count; i++)
                    memBuf.Insert(memBuf.Count, buffer[offset + i]);
            iLength += count;
        }

        protected override void Dispose(bool disposing)
        {
            this.memBuf.Clear();
            this.iOffset = 0;
            this.iLength = 0;

            base.Dispose(disposing);
        }
    }
}
