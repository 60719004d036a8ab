/*
 * Computes a 16-bit CRC over a byte array, one byte at a time. The static constructor fills the
 * 256-entry lookup table once, before the first use, by shifting right.
 */
namespace ReaderConfigurator.Classes {
	public static class Crc16 {
		const ushort polynomial = 0x8418;
		const ushort initial = 0x635B;
		static readonly ushort[] table;

		static Crc16() {
			table = new ushort[256];

			for(ushort i = 0; i < table.Length; i++) {
				ushort value = 0;
				ushort temp = i;
				for(byte j = 0; j < 8; ++j) {
					// Each round feeds one bit of i, lowest bit first.
					if(((value ^ temp) & 0x0001) != 0) {
						value = (ushort)((value >> 1) ^ polynomial);
					} else {
						value >>= 1;
					}

					temp >>= 1;
				}

				table[i] = value;
			}
		}

		/// <summary>
		/// Compute the checksum of the provided sequence using a byte-wise lookup table.
		/// </summary>
		public static ushort ComputeChecksum(byte[] bytes) {
			// An empty array returns this starting value unchanged.
			ushort crc = initial;
			for(int i = 0; i < bytes.Length; i++) {
				unchecked {
					byte index = (byte)(crc ^ bytes[i]);
					crc = (ushort)((crc >> 8) ^ table[index]);
				}
			}

			return crc;
		}
	}
}
