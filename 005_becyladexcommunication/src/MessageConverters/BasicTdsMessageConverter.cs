/*
 * Wraps a message body in a TDS frame: a 0x02 start byte, a length field, the body, then one
 * checksum byte holding the low eight bits of the sum of every preceding byte.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.communication.MessageConverters
{
	internal class BasicTdsMessageConverter : ITdsMessageConverter
    {
        public byte[] MessageToTDSMessage(byte[] messageBody,out int indexToBody)
        {
            // Seeds the sum with the 0x02 start byte written below.
            int checksum = 2;

            int firstBytesCount = 2;
            if (messageBody.Length >= 250)
            {
                firstBytesCount = 4;
            }
           
            // Counts the start byte and length field but not the checksum, so a 3-byte body gives
            // 5, a 6-byte array and checksum 2+5+body bytes.
            int messageLength = messageBody.Length + firstBytesCount;
         
           
            byte[] message = new byte[messageLength + 1];

          
            message[0] = 0x02;
            if (messageBody.Length >= 250)
            {
                message[1] = 0xFF;
                NumberHelper.AddShortToByteArray((short)messageLength, message, 2);
                for (int i = 1; i < 4; i++)
                    checksum += message[i];
            }
            else
            {
                message[1] = (byte)messageLength;
                checksum += messageLength;
            }
            indexToBody = firstBytesCount;
            for (int i = 0; i < messageLength - firstBytesCount; i++)
			{
                message[firstBytesCount+i] = messageBody[i];
                checksum += messageBody[i];
			}

            message[messageLength] = (byte)checksum;

            return message;
        }

    }

   
}
