/*
 * LZW-compresses one frame's palette indexes into GIF image data. WriteImageData writes the
 * minimum code size byte, runs compress, then writes a zero terminator. compress reads pixels
 * through next_pixel and looks up each (prefix, pixel) pair in an open-addressing hash table. Each
 * code it emits goes to output, which packs variable-width codes low bit first. add_byte and
 * flush_accumulator then write those bytes as length-prefixed sub-blocks. These methods share
 * their state through instance fields.
 */
using System;
using System.IO;

public class GifLzwEncoder {
	// value returned when all pixels have been read
	static readonly int EOF = -1;

	// maximum code length in bits
	static readonly int MaxBits = 12;

	// size of the hash table
	static readonly int HashSize = 5003;

	int imageWidth;
	int imageHeight;
	byte[] pixels;
	int initCodeSize;
	int remaining;
	int curPixel;

	// current code length in bits
	int n_bits;
	int max_bits;
	int max_code;
	int max_max_code;

	int[] hash_table;
	int[] code_table;
	int hash_size;

	// next unused code
	int free_entry;
	bool clear_flag;

	int init_bits;
	int clear_code;
	int eof_code;

	int cur_accum;
	int cur_bits;

	int[] masks;

	// number of bytes in the packet accumulator
	int accum_count;
	byte[] accum;

	/// <summary>
	/// Takes one frame's palette indexes, row by row; colorDepth is the palette's bit count.
	/// </summary>
	public GifLzwEncoder( int width, int height, byte[] pixels, int colorDepth )
	{
		imageWidth = width;
		imageHeight = height;
		this.pixels = pixels;
		// GIF's minimum code size is at least 2, so a colorDepth of 1 still uses 2.
		initCodeSize = Math.Max( 2, colorDepth );
		max_bits = MaxBits;
		// 1 << 12 = 4096, the first code that can never be assigned.
		max_max_code = 1 << MaxBits;
		hash_size = HashSize;
		// hash_table holds pair keys, with -1 marking an empty slot, and code_table holds the code
		// assigned at the same slot.
		hash_table = new int[ HashSize ];
		code_table = new int[ HashSize ];
		accum = new byte[ 256 ];
		masks = new int[ 17 ];
		for ( int i = 0; i < masks.Length; i++ )
		{
			masks[i] = ( 1 << i ) - 1;
		}
	}

	void add_byte( byte b, Stream outStream )
	{
		accum[ accum_count++ ] = b;
		// Flushing at 254 keeps the 256-byte buffer from overflowing, so full sub-blocks carry 254
		// data bytes.
		if ( accum_count >= 254 )
		{
			flush_accumulator( outStream );
		}
	}

	void clear_block( Stream outStream )
	{
		clear_hash( hash_size );
		free_entry = clear_code + 2;
		// The clear code is still written at the current width; output sees clear_flag afterwards
		// and drops n_bits back to init_bits.
		clear_flag = true;
		output( clear_code, outStream );
	}

	void clear_hash( int size )
	{
		for ( int i = 0; i < size; ++i )
		{
			hash_table[i] = -1;
		}
	}

	void compress( int bits, Stream outStream )
	{
		init_bits = bits;
		clear_flag = false;
		n_bits = init_bits;
		max_code = get_max_code( n_bits );
		// With initCodeSize 8, bits is 9, so clear_code is 256, eof_code is 257, and the first
		// free code is 258.
		clear_code = 1 << ( bits - 1 );
		eof_code = clear_code + 1;
		free_entry = clear_code + 2;
		accum_count = 0;

		int ent = next_pixel();

		int hash_shift = 0;
		for ( int fcode = hash_size; fcode < 65536; fcode *= 2 )
		{
			++hash_shift;
		}
		// 5003 doubles four times before reaching 65536, so hash_shift is 4. With c below 256 and
		// ent below 4096, i = (c << 4) ^ ent stays below 4096, inside the table.
		hash_shift = 8 - hash_shift;

		int table_size = hash_size;
		clear_hash( table_size );
		output( clear_code, outStream );

		int c;
		while ( ( c = next_pixel() ) != EOF )
		{
			// The pixel sits above the 12-bit prefix, so each pair gets a unique non-negative key.
			int fcode = ( c << max_bits ) + ent;
			int i = ( c << hash_shift ) ^ ent;

			bool found = false;
			if ( hash_table[i] == fcode )
			{
				found = true;
			}
			else if ( hash_table[i] >= 0 )
			{
				// secondary probe
				int disp = table_size - i;
				if ( i == 0 )
				{
					disp = 1;
				}
				do
				{
					if ( ( i -= disp ) < 0 )
					{
						i += table_size;
					}
					if ( hash_table[i] == fcode )
					{
						found = true;
						break;
					}
				}
				while ( hash_table[i] >= 0 );
			}

			if ( found )
			{
				ent = code_table[i];
				continue;
			}

			// When no match is found, the prefix's code is emitted and c starts the next string.
			// The pair is stored in the empty slot the probe ended on.
			output( ent, outStream );
			ent = c;
			if ( free_entry < max_max_code )
			{
				code_table[i] = free_entry++;
				hash_table[i] = fcode;
			}
			else
			{
				// Once 4096 codes are used, the table is reset instead of being extended.
				clear_block( outStream );
			}
		}
		output( ent, outStream );
		output( eof_code, outStream );
	}

	public void WriteImageData( Stream outStream )
	{
		outStream.WriteByte( Convert.ToByte( initCodeSize ) );

		remaining = imageWidth * imageHeight;
		curPixel = 0;

		compress( initCodeSize + 1, outStream );

		// mark end of data blocks
		outStream.WriteByte( 0 );
	}

	void flush_accumulator( Stream outStream )
	{
		if ( accum_count > 0 )
		{
			outStream.WriteByte( Convert.ToByte( accum_count ) );
			outStream.Write( accum, 0, accum_count );
			accum_count = 0;
		}
	}

	int get_max_code( int bits )
	{
		return ( 1 << bits ) - 1;
	}

	int next_pixel()
	{
		// The end of input is decided by pixels.Length, not by width times height.
		if ( curPixel == pixels.Length )
		{
			return EOF;
		}
		curPixel++;
		return pixels[ curPixel - 1 ] & 0xff;
	}

	void output( int code, Stream outStream )
	{
		// Only the cur_bits pending bits are kept. For example, with 3 pending bits and a 9-bit
		// code, cur_bits becomes 12, one byte is written, and 4 bits remain.
		cur_accum &= masks[ cur_bits ];
		if ( cur_bits > 0 )
		{
			cur_accum |= ( code << cur_bits );
		}
		else
		{
			cur_accum = code;
		}

		cur_bits += n_bits;

		while ( cur_bits >= 8 )
		{
			add_byte( (byte)( cur_accum & 0xff ), outStream );
			cur_accum >>= 8;
			cur_bits -= 8;
		}

		// grow the code length or reset it after a clear
		if ( free_entry > max_code || clear_flag )
		{
			if ( clear_flag )
			{
				n_bits = init_bits;
				max_code = get_max_code( n_bits );
				clear_flag = false;
			}
			else
			{
				++n_bits;
				if ( n_bits == max_bits )
				{
					max_code = max_max_code;
				}
				else
				{
					max_code = get_max_code( n_bits );
				}
			}
		}

		// At the end-of-information code, any partial byte is written and the last sub-block is
		// flushed.
		if ( code == eof_code )
		{
			// flush the rest of the bits
			while ( cur_bits > 0 )
			{
				add_byte( (byte)( cur_accum & 0xff ), outStream );
				cur_accum >>= 8;
				cur_bits -= 8;
			}
			flush_accumulator( outStream );
		}
	}
}
