#pragma warning disable 109
namespace java.util
{
	using System.Linq;
	using java.lang;
	
	using CsUUID = System.Guid;
	
	
	public class UUID : global::java.lang.Object, global::java.io.Serializable, global::java.lang.Comparable, System.IComparable
	{
		long mostSigBits;
		long leastSigBits;
		
		// Cached values
		int mvariant;
		int mversion;
		long mtimestamp;
		int mclockSequence;
		long mnode;
		/// <summary>
		/// Derived values are computed once in init(); the two bit fields are never reassigned
		/// afterwards, so the cache stays valid.
		/// </summary>
		int mhash;		
		
		
		public UUID(long mostSigBits, long leastSigBits)
		{
			this.mostSigBits = mostSigBits;
			this.leastSigBits = leastSigBits;
			init();
		}				

		public static UUID randomUUID()
		{
			var guid = CsUUID.NewGuid();

			// The Guid goes through its text form, so its printed hex digits become the bits, not
			// Guid.ToByteArray order.
			return UUID.fromString(guid.ToString());
		}
		
		public static UUID nameUUIDFromBytes(byte[] name)
		{
			var x = System.Security.Cryptography.MD5.Create();
			var hash = x.ComputeHash(name);

			// Sets the version nibble to 3 and the top two variant bits to 10 in the MD5 digest.
			hash[6] &= 0x0f;
			hash[6] |= 0x30;
			hash[8] &= 0x3f;
			hash[8] |= 0x80;
			
			// 32 hex digits with hyphens at 8, 13, 18 and 23 give the 8-4-4-4-12 layout.
			return UUID.fromString(System.BitConverter.ToString(hash).Replace("-", string.Empty).ToLower().Insert(8, "-").Insert(13, "-").Insert(18, "-").Insert(23, "-"));
		}
		
		/// <summary>
		/// Splits an UUID consisting of five groups of numeric characters into its constituents
		/// </summary>
		/// <param name="uuid">a valid UUID string, see https://en.wikipedia.org/wiki/Universally_unique_identifier </param>
		/// <returns>the UUID</returns>
		public static UUID fromString(System.String uuid)
		{			
			if (uuid == null) {
				throw new NullPointerException();
			}
			int[] hyphen = new int[5];
			int idx = 1;
			int from = 0;
			int i = 0;
			// Exactly four hyphens are required. The fifth IndexOf must return -1, which ends the
			// loop with i == 5; any other count is rejected.
			for (; i < hyphen.Length && idx > 0; ++i) {
				hyphen[i] = uuid.IndexOf("-", from);
				idx = hyphen[i];
				from = hyphen[i] + 1;
			}
			if (i != hyphen.Length || idx != -1)
			{
				throw new IllegalArgumentException("");
			}
			
			// Split the number at the correct places
			long g1 = Long.parseLong(StringHelper.substring(uuid, 0, hyphen[0]), 16);
			long g2 = Long.parseLong(StringHelper.substring(uuid, hyphen[0] + 1, hyphen[1]), 16);
			long g3 = Long.parseLong(StringHelper.substring(uuid, hyphen[1] + 1, hyphen[2]), 16);
			long g4 = Long.parseLong(StringHelper.substring(uuid, hyphen[2] + 1, hyphen[3]), 16);
			long g5 = Long.parseLong(StringHelper.substring(uuid, hyphen[3] + 1), 16);
			
			// Groups are OR-ed unmasked, so an oversized group spills into neighbouring bits
			// rather than failing. "00000001-0002-0003-0004-000000000005" gives msb
			// 0x0000000100020003 and lsb 0x0004000000000005.
			long mostSigBits = g1 << 32 | g2 << 16 | g3;
			long leastSigBits = g4 << 48 | g5;

			return new UUID(mostSigBits, leastSigBits);
		}

		public long getLeastSignificantBits()
		{
			return leastSigBits;
		}

		public long getMostSignificantBits()
		{
			return mostSigBits;
		}
		
		public int version()
		{
			// Version field is in mostSigBits. Just return the cached version
			return mversion;
		}

		public int variant()
		{
			// This field is composed of a varying number of bits.
			// 0    -  - Reserved for NCS backward compatibility
			// 10   -  The IETF aka Leach-Salz variant (used by this class)
			// 110  -  Reserved, Microsoft Corporation backward compatibility
			// 111  -  Reserved for future definition
			return mvariant;
		}

		public long timestamp()
		{
			// Time field is in mostSigBits (bits 15-64, name version 1). 
			// Just return the cached time
			if (mversion != 1)
			{
				throw new UnsupportedOperationException();
			}
						
			return mtimestamp;
		}

		public int clockSequence()
		{
			if (mversion != 1)
			{
				throw new UnsupportedOperationException();
			}

			// Clock sequence field is in leastSigBits (name version 1). Just return the cached clock sequence
			return mclockSequence;
		}

		public long node()
		{
			if (mversion != 1)
			{
				throw new UnsupportedOperationException();
			}

			// Node field is in leastSigBits (name version 1). Just return the cached node
			return mnode;
		}
		
		public override System.String ToString()
		{
			// The padding goes in first, so the hyphen offsets 8 and 13 always land on the
			// 16-digit form. The lsb half starts at offset 19, so its hyphen goes at 23.
			StringBuilder builder = new StringBuilder(36);
			// Build the first part of the UUID which is
			// <time_low>-<time_mid>-<time_hi_and_version>

			// Make it fixed length (if necessary)
			System.String mostSigHex = Long.toHexString(mostSigBits);
			if (mostSigHex.Length < 16)
			{
				for (int i = 0, diff = 16 - mostSigHex.Length; i < diff; ++i)
				{
					builder.append('0');
				}
			}
			builder.append(mostSigHex);

			// Add the hyphens
			builder.insert(8, '-');
			builder.insert(13, '-');
			
			builder.append('-');

			// Make the least significant part fixed length (if necessary)
			System.String leastSigHex = Long.toHexString(leastSigBits);
			if (leastSigHex.Length < 16)
			{
				for (int i = 0, diff = 16 - leastSigHex.Length; i < diff; ++i)
				{
					builder.append('0');
				}
			}
			builder.append(leastSigHex);

			// Insert the last hyphen
			builder.insert(23, '-');
			return builder.ToString();
		}

		// hashcode caching for performance
		public override System.Int32 GetHashCode()
		{
			// hash is already cached
			return mhash;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!(obj is UUID))
			{
				return false;
			}
			UUID comp = (UUID) obj;
			// Equality uses the two bit fields only, so it matches CompareTo and the cached hash.
			return ((leastSigBits == comp.leastSigBits) && (mostSigBits == comp.mostSigBits));
		}
		
		public int compareTo(object o) => CompareTo(o);

		public int CompareTo(System.Object uuid)
		{
			if (uuid == this)
			{
				return 0;
			}
			
			// The ordering is intentionally set up so that the UUIDs
			// can simply be numerically compared as two numbers
			var UUID = (java.util.UUID)uuid;
			if (mostSigBits != UUID.mostSigBits)
			{
				return (mostSigBits < UUID.mostSigBits ? -1 : 1);
			}
			if (leastSigBits != UUID.leastSigBits)
			{
				return (leastSigBits < UUID.leastSigBits ? -1 : 1);
			}
			
			return 0;
		}
		
		private void init()
		{
			// Hash: split the most significant long into two 32 bit pieces and xor them together
			var x = mostSigBits ^ (mostSigBits >> 32);
			int u1 = (int) x;

			// Hash: split the least significant long into two 32 bit pieces and xor them together
			var y = leastSigBits ^ (leastSigBits >> 32);
			int u2 = (int) y;

			mhash = u1 ^ u2;

			// Variant is in leastSigBits (bits 60-63). Cache it
			if ((leastSigBits & unchecked((long) 0x8000000000000000UL)) == 0)
			{
				mvariant = 0;
			}
			else if ((leastSigBits & 0x4000000000000000L) != 0)
			{
				// Mask all unneeded bits away and shift 3 times to get a max value of 7
				mvariant = (int) ((ulong) (leastSigBits & unchecked((long) 0xE000000000000000UL)) >> 61);
			}
			else
			{
				mvariant = 2;
			}

			// Version is in mostSigBits (bits 15-64). Cache it
			mversion = (int) ((mostSigBits & 0xF000) >> 12);

			// Time, clock sequence and node are filled in only when the variant is 2 or the
			// version is 1, and stay 0 otherwise. Their getters are guarded by the version alone.
			if (mvariant != 2 && mversion != 1)
			{
				return;
			}

			// Time field is in mostSigBits (bits 15-64). Cache it
			long _time = (long) ((ulong) (mostSigBits & unchecked((long) 0xFFFFFFFF00000000UL)) >> 32);
			long mid = (mostSigBits & 0x00000000FFFF0000L) << 16;
			long hi = (mostSigBits & 0x0000000000000FFFL) << 48;
			mtimestamp = _time | mid | hi;

			// Clock sequence field is in leastSigBits (name version 1). Cache it
			mclockSequence = (int) ((leastSigBits & 0x3FFF000000000000L) >> 48);

			mnode = leastSigBits & 0x0000FFFFFFFFFFFFL;
		}
	}
}
