using System.Collections.Generic;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.convertors;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.doip.interfaces.helper
{
	/// <summary>
	/// Layout of the result: block code 1, then a 4-byte length, then the sub-header, then one
	/// 8-byte entry per code, then the concatenated code bytes.
	/// </summary>
	internal class IrCookieBinaryCreator
	{
		internal static List<byte> GetIrCookieBinary(List<SerialCode> serialCodes, IActionConvertor convertor)
		{
			List<byte> output = new List<byte>();
			List<byte> header = new List<byte>();

			foreach (SerialCode serialCode in serialCodes)
			{
				header.AddRange(NumberHelper.ShortToByteArray(convertor.GetActionFromSerialCode(serialCode))); //functioncode
				// Offset is relative to the start of the code data, not the whole block. For
				// example, the second code's offset equals the byte count of the first code's
				// parts.
				header.AddRange(NumberHelper.IntToByteArray(output.Count)); //offset of code in rest of file
				header.Add((byte)(serialCode.GetCodePartCount() - 1)); //Dimension of array
				header.Add(serialCode.GetBinaryOption());

				foreach (SerialCodePart serialCodePart in serialCode.GetSerialCodePartList())
				{
					output.AddRange(serialCodePart.GetCodeBytes());
				}
			}
			header.AddRange(output);

			List<byte> subHeader = new List<byte>();

			// The count includes one extra entry for the identify ID, which is not written in the
			// table.
			subHeader.AddRange(NumberHelper.ShortToByteArray((short)(serialCodes.Count + 1))); //+1 for IDENTIFY ID
			// For two codes the header is 16 entry bytes plus data; adding 8 gives the table start
			// once the 8 sub-header bytes are prepended.
			subHeader.AddRange(NumberHelper.IntToByteArray(header.Count + 8)); //+8 for offset and blockcode -> START ADDRESS TABLE
			subHeader.Add(0); //no specific modulation code
			subHeader.Add(0); //no codeplus code

			header.InsertRange(0, subHeader);
			// The length is taken after the sub-header is inserted, so it covers the sub-header,
			// the entries and the data, but not itself or the block code.
			header.InsertRange(0, NumberHelper.IntToByteArray(header.Count));
			header.Insert(0, 1); //BLOCK CODE
			return header;
		}
	}
}
