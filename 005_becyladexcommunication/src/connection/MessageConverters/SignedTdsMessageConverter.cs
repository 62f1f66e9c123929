/*
 * Builds a frame with BasicTdsMessageConverter, then XORs every byte from the body start to the
 * end with the license provider's encryption key; the start byte and length field stay unmasked.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.MessageConverters;

namespace be.cyladex.communication.connection.MessageConverters 
{
	internal class SignedTdsMessageConverter : ITdsMessageConverter
    {
        private readonly ILicenseProvider _licenceProvider;
        private readonly BasicTdsMessageConverter _basicTdsMessageConverter;
        public SignedTdsMessageConverter(ILicenseProvider licenceProvider)
        {
            _licenceProvider = licenceProvider;
            _basicTdsMessageConverter = new BasicTdsMessageConverter();
        }
        public byte[] MessageToTDSMessage(byte[] messageBody,out int indexToBody)
        {
           byte[] msg= _basicTdsMessageConverter.MessageToTDSMessage(messageBody, out indexToBody);

            // The loop also covers the final checksum byte, which was computed over the unmasked
            // bytes.
            for (int i = 0; i < msg.Length - indexToBody; i++)
            {
              msg[indexToBody+i] = (byte) (msg[indexToBody+i] ^ _licenceProvider.EncryptionKey);
            }

            return msg;
        }

    }

   
}
