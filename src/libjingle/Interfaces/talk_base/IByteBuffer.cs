/*
 * Byte buffer contract: reads report success as a bool and deliver values through ref or array
 * arguments. Writes return nothing. Resize and Shift take a size.
 */
namespace libjingle.Interfaces.talk_base
{
	public interface IByteBuffer
	{
		bool ReadUInt8(ref byte val);

		bool ReadUInt16(ref ushort val);

		bool ReadUInt32(ref uint val);

		bool ReadString(ref string val, uint len);

		/// <summary>
		/// Fills the caller-supplied array rather than returning a new one.
		/// </summary>
		bool ReadBytes(byte[] val, uint len);

		void WriteUInt8(byte val);

		void WriteUInt16(ushort val);

		void WriteUInt32(uint val);

		void WriteString(ref string val);

		void WriteBytes(byte[] val, uint len);

		void Resize(uint size);

		void Shift(uint size);
	}
}
