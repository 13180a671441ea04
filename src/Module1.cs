/*
 * Decodes literals and manages output for an LZMA-style stream, and also defines a plain contact
 * record. LiteralDecoder.Initialize must run before ResetCoders or any decode, because it creates
 * the coder array those methods index. Decoded bytes enter OutWindow through PutByte or, for
 * repeats, CopyMatch, while GetByte reads earlier bytes such as a match byte. The window writes to
 * its stream only when it fills or on Flush, so a caller must flush or release it after the last
 * byte.
 */
using System;
using System.IO;

public class ContactData
{
    public bool Selected;
    public string Path = "";
    public string Name = "";
    public string Folder = "";
    public string Label = "";
    public ContactData()
    {
    }
    public ContactData(string path, string name, string folder, string label, bool selected)
    {
        this.Path = path;
        this.Label = label;
        this.Name = name;
        this.Folder = folder;
        this.Selected = selected;
    }
}
internal partial class Module1
{
    internal partial class Decoder
    {
        internal partial class CoderContext
        {
            internal readonly Module1.BitTree[] PosBitCoders = new Module1.BitTree[16L];
            internal readonly Module1.BitTree[] AlignBitCoders = new Module1.BitTree[16L];
            internal Module1.BitModel IsMatch = new Module1.BitModel();
            internal Module1.BitModel IsRep = new Module1.BitModel();
            internal Module1.BitTree PosSlotCoder = new Module1.BitTree(8);
        }
        internal class LiteralDecoder
        {
            internal struct LiteralCoder
            {
                internal Module1.BitModel[] Probs;
                internal void Allocate()
                {
                    // The 768 slots form three 256-slot blocks. Slots 1 to 255 serve the plain bit
                    // tree, and DecodeMatched uses 256 to 511 or 512 to 767 when the current match
                    // bit is 0 or 1.
                    this.Probs = new Module1.BitModel[768];
                }
                internal void ResetAll()
                {
                    for (int i = 0; i < 768; i++)
                    {
                        this.Probs[i].gt();
                    }
                }
                internal byte DecodeSymbol(Module1.RangeDecoder rangeDecoder)
                {
                    uint num = 1u;
                    while (num < 256u)
                    {
                        // num starts at 1 and gains one bit per pass, so after eight passes it
                        // lies in 256..511. The cast drops the leading 1 and leaves the eight
                        // decoded bits.
                        num = (num << 1 | this.Probs[num].gu(rangeDecoder));
                    }
                    return (byte)num;
                }
                internal byte DecodeMatched(Module1.RangeDecoder rangeDecoder, byte matchByte)
                {
                    uint num = 1u;
                    do
                    {
                        // The match byte's bits are taken from the top down, and the offset (1 +
                        // bit) << 8 selects slot 256 + num or 512 + num.
                        uint num2 = (uint)(matchByte >> 7 & 1);
                        matchByte = (byte)(matchByte << 1);
                        uint num3 = this.Probs[(1u + num2 << 8) + num].gu(rangeDecoder);
                        num = (num << 1 | num3);
                        // Once a decoded bit differs from the match bit, the remaining bits are
                        // decoded with the plain tree slots instead.
                        if (num2 != num3)
                        {
                            while (num < 256u)
                            {
                                num = (num << 1 | this.Probs[num].gu(rangeDecoder));
                            }
                            break;
                        }
                    }
                    while (num < 256u);
                    return (byte)num;
                }
            }
            internal Module1.Decoder.LiteralDecoder.LiteralCoder[] LiteralCoders;
            internal int LiteralPosBits;
            internal int PosStateBits;
            internal uint PosMask;
            internal void Initialize(int literalPosBits, int posStateBits)
            {
                // Keeping coders whose settings are unchanged also keeps their probabilities, so
                // ResetCoders must be called to clear them.
                if (this.LiteralCoders != null && this.PosStateBits == posStateBits && this.LiteralPosBits == literalPosBits)
                {
                    return;
                }
                this.LiteralPosBits = literalPosBits;
                this.PosMask = (1u << literalPosBits) - 1u;
                this.PosStateBits = posStateBits;
                uint num = 1u << this.PosStateBits + this.LiteralPosBits;
                this.LiteralCoders = new Module1.Decoder.LiteralDecoder.LiteralCoder[num];
                for (uint num2 = 0u; num2 < num; num2 += 1u)
                {
                    this.LiteralCoders[num2].Allocate();
                }
            }
            internal void ResetCoders()
            {
                uint num = 1u << this.PosStateBits + this.LiteralPosBits;
                for (uint num2 = 0u; num2 < num; num2 += 1u)
                {
                    this.LiteralCoders[num2].ResetAll();
                }
            }
            internal uint GetCoderIndex(uint pos, byte prevByte)
            {
                // The masked position is shifted left by PosStateBits, and the top PosStateBits
                // bits of prevByte are added. For example, literalPosBits 0 and posStateBits 3
                // with prevByte 0xE0 give 0 + 7 = 7, the last of 8 coders.
                return ((pos & this.PosMask) << this.PosStateBits) + (uint)(prevByte >> 8 - this.PosStateBits);
            }
            internal byte DecodeLiteral(Module1.RangeDecoder rangeDecoder, uint pos, byte prevByte)
            {
                return this.LiteralCoders[this.GetCoderIndex(pos, prevByte)].DecodeSymbol(rangeDecoder);
            }
            internal byte DecodeMatchedLiteral(Module1.RangeDecoder rangeDecoder, uint pos, byte prevByte, byte matchByte)
            {
                return this.LiteralCoders[this.GetCoderIndex(pos, prevByte)].DecodeMatched(rangeDecoder, matchByte);
            }
        }
    }
    internal class OutWindow
    {
        internal byte[] buffer;
        internal uint pos;
        internal Stream stream;
        internal uint start;
        internal uint windowSize;
        /// <summary>
        /// The array is reallocated only when the size changes, but both positions return to 0 on
        /// every call.
        /// </summary>
        internal void Create(uint size)
        {
            if (this.windowSize != size)
            {
                this.buffer = new byte[size];
                this.windowSize = size;
            }
            this.start = 0u;
            this.pos = 0u;
        }
        internal void Init(Stream stream, bool solid)
        {
            this.ReleaseStream();
            this.stream = stream;
            if (!solid)
            {
                this.start = 0u;
                this.pos = 0u;
            }
        }
        internal void ReleaseStream()
        {
            this.Flush();
            this.stream = null;
            // After the flush, the whole buffer is overwritten with zeros from a fresh array.
            Buffer.BlockCopy(new byte[this.buffer.Length], 0, this.buffer, 0, this.buffer.Length);
        }
        internal void Flush()
        {
            // start..pos is the unwritten span. When pos has reached the end it wraps to 0 before
            // the write, but the write still uses the count taken here. For example, windowSize
            // 16, start 10 and pos 16 write 6 bytes and leave start and pos at 0.
            uint num = this.pos - this.start;
            if (num == 0u)
            {
                return;
            }
            if (this.pos >= this.windowSize)
            {
                this.pos = 0u;
            }
            this.stream.Write(this.buffer, (int)this.start, (int)num);
            this.start = this.pos;
        }
        internal void CopyMatch(uint distance, uint length)
        {
            // A distance of 0 means the byte just written. The unsigned subtraction wraps below
            // zero, and adding windowSize brings it back into range: with windowSize 16, pos 2 and
            // distance 4, the result is 13.
            uint num = this.pos - distance - 1u;
            if (num >= this.windowSize)
            {
                num += this.windowSize;
            }
            while (length > 0u)
            {
                if (num >= this.windowSize)
                {
                    num = 0u;
                }
                // Copying one byte at a time lets a match longer than its distance repeat bytes it
                // has just produced.
                this.buffer[this.pos++] = this.buffer[num++];
                if (this.pos >= this.windowSize)
                {
                    this.Flush();
                }
                length -= 1u;
            }
        }
        internal void PutByte(byte b)
        {
            this.buffer[this.pos++] = b;
            if (this.pos >= this.windowSize)
            {
                this.Flush();
            }
        }
        internal byte GetByte(uint distance)
        {
            uint num = this.pos - distance - 1u;
            if (num >= this.windowSize)
            {
                num += this.windowSize;
            }
            return this.buffer[num];
        }
    }
    /// <summary>
    /// The state is 0..11, and values below 7 mean the last item was a literal. Every Update method
    /// maps a state in that range to another one in that range.
    /// </summary>
    internal struct LzmaState
    {
        internal uint stateIndex;
        internal void Reset()
        {
            this.stateIndex = 0u;
        }
        internal void UpdateLiteralState()
        {
            // For example, 2 becomes 0, 8 becomes 5 and 11 becomes 5, so a literal always lands
            // below 7.
            if (this.stateIndex < 4u)
            {
                this.stateIndex = 0u;
                return;
            }
            if (this.stateIndex < 10u)
            {
                this.stateIndex -= 3u;
                return;
            }
            this.stateIndex -= 6u;
        }
        internal void UpdateMatchState()
        {
            this.stateIndex = (this.stateIndex < 7u) ? 7u : 10u;
        }
        internal void UpdateRepState()
        {
            this.stateIndex = (this.stateIndex < 7u) ? 8u : 11u;
        }
        internal void UpdateShortRepState()
        {
            this.stateIndex = (this.stateIndex < 7u) ? 9u : 11u;
        }
        internal bool IsLiteral()
        {
            return this.stateIndex < 7u;
        }
    }
}
