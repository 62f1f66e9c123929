/*
 * Maps a type T to a fixed binary layout and back. The constructor reads every property of T with
 * a PropertyOrderAttribute, sorts them by Order and works out each field's byte length. Encoding
 * and decoding then walk that same list, writing or reading fields back to back with no separators
 * or length prefixes. Multi-byte integers use reversed BitConverter order, which is big-endian on
 * a little-endian host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using be.cyladex.communication.MessageConverters.Attributes;
using be.cyladex.communication.Messages;

namespace be.cyladex.communication.MessageConverters
{
    public class RawByteMessageConverter<T>
    {
       


        /// <summary>
        /// Each entry holds the property, its Order and its length in bytes, sorted by Order; a
        /// length of 0 marks an array that takes the rest of the message.
        /// </summary>
        private List<Tuple<PropertyInfo, int,int>> _propertiesOfMessage;

        public RawByteMessageConverter()
        {
            _propertiesOfMessage = typeof(T).GetProperties().Select(prop => new
            {
                prop,
                positionProp = prop.GetCustomAttributes(true).OfType<PropertyOrderAttribute>().FirstOrDefault()
            })
            .Select(e => new
            {
                e,
                propLength = e.prop.GetCustomAttributes(true).OfType<PropertyByteLengthAttribute>().FirstOrDefault()
            })
            .Where(e => e.e.positionProp != null)
            .OrderBy(e => e.e.positionProp.Order)
            .Select(e => new Tuple<PropertyInfo, int, int>(e.e.prop, e.e.positionProp.Order, GetByteLengthForProperty(e.e.prop, e.propLength)))
            .ToList();
        }

        /// <summary>
        /// Fields are read in sequence from startIndex, each consuming its declared length;
        /// Array.Copy throws when the message is shorter than the fields need. Example: 10 bytes
        /// read as int, byte and an unsized byte[] give 4, 1 and the remaining 5 bytes.
        /// </summary>
        public T MessageAsBytesToMessageObject(byte[] messageFromAmqp)
        {
            var messageObj = Activator.CreateInstance<T>();
            var startIndex = 0;
            foreach (var property in _propertiesOfMessage)
            {
                try {
                    var propertylengthInBytes = property.Item3;

                    // An unsized array takes every byte left, so it has to be the last field; any
                    // field after it would start at the end of the message.
                    if(property.Item3 == 0 && property.Item1.PropertyType.IsArray)
                    {
                        propertylengthInBytes = messageFromAmqp.Length - startIndex;
                    }


                    byte[] propertyBytes = new byte[propertylengthInBytes];
                    Array.Copy(messageFromAmqp, startIndex, propertyBytes, 0, propertylengthInBytes);
                    startIndex += propertylengthInBytes;

                    property.Item1.SetValue(messageObj, GetObjectFromBytes(propertyBytes, property.Item1.PropertyType),null);
                } catch(Exception) { throw; }
            }

            // RawMessage subclasses also keep the whole input; the cast goes through object
            // because T is unconstrained.
            if(messageObj is RawMessage)
            {
                ((RawMessage)(object)messageObj).OriginalMessage = messageFromAmqp;
            }

            return messageObj;
        }

        /// <summary>
        /// Writes each field in list order. Arrays are written at their current length, so a sized
        /// array must hold exactly its declared bytes to keep later fields aligned.
        /// </summary>
        public byte[] MessageObjectToMessageAsBytes(T message)
        {
            using (var memoryStream = new MemoryStream())
            {
                foreach (var property in _propertiesOfMessage)
                {
                    var propertyBytes = GetBytesFromProperty(property.Item1,message);
                    memoryStream.Write(propertyBytes, 0, propertyBytes.Length);
                }

                return memoryStream.ToArray();
            }
        }

        private byte[] GetBytesFromProperty(PropertyInfo propertyType, T message)
        {
            // Example: the short 258 gives BitConverter bytes 02 01 on a little-endian host, which
            // are reversed to 01 02.
            if (propertyType.PropertyType == typeof(short))
            {
                return BitConverter.GetBytes((short)((propertyType.GetValue(message, null)))).AsEnumerable().Reverse().ToArray();
            }

            if (propertyType.PropertyType == typeof(int))
            {
                return BitConverter.GetBytes((int)((propertyType.GetValue(message, null)))).AsEnumerable().Reverse().ToArray();
            }

            if (propertyType.PropertyType == typeof(byte))
            {
                return new byte[] {((byte)((propertyType.GetValue(message, null))))};

            }

            // A char is written in BitConverter order without reversal.
            if (propertyType.PropertyType == typeof(char))
            {
                return BitConverter.GetBytes((char)((propertyType.GetValue(message, null)))).ToArray();
            }

            if (propertyType.PropertyType == typeof(string))
            {
                // A string is zero-padded or truncated to the declared field length, so the
                // decoder stays aligned with the following fields.
                var stringBytes = Encoding.ASCII.GetBytes(((string)((propertyType.GetValue(message, null)))));
                // The field length is looked up from the cached list for this property.
                var fieldBytes = new byte[_propertiesOfMessage.First(p => p.Item1 == propertyType).Item3];
                Array.Copy(stringBytes, fieldBytes, Math.Min(stringBytes.Length, fieldBytes.Length));
                return fieldBytes;
            }
            if (propertyType.PropertyType == typeof(byte[]))
            {
                return ((byte[])((propertyType.GetValue(message, null))));
            }

            throw new NotImplementedException();
        }

        private object GetObjectFromBytes(byte[] bytes, Type propertyType)
        {
            // Reverses the field back to BitConverter order before reading it.
            if (propertyType == typeof(short))
            {
                var reversedBytes = bytes.AsEnumerable().Reverse().ToArray();
                return BitConverter.ToInt16(reversedBytes,0);
            }

            if (propertyType == typeof(Int32))
            {
                // Bitconverter expects an array of bytes of length 4,
                // and if the message is of less size (e.g. if the value is 65000,
                // and needed only 2 bytes), this will return an error.
                // So if the bytes is not the sufficient size for a 4byte integer,
                // it will copy all the received parts to a new array of length 4.
                if (bytes.Length == Marshal.SizeOf(typeof(Int32)))
                {
                    return BitConverter.ToInt32(bytes.AsEnumerable().Reverse().ToArray(), 0);
                } else
                {
                    // Example: 65000 sent as the two bytes FD E8 is reversed to E8 FD, copied into
                    // E8 FD 00 00 and read as 65000.
                    byte[] acceptableBytes = new byte[Marshal.SizeOf(typeof(Int32))];
                    // reverse bytes because network byte order is big endian
                    byte[] reversed = bytes.AsEnumerable().Reverse().ToArray();
                    Array.Copy(reversed, acceptableBytes, reversed.Length);
                    return BitConverter.ToInt32(acceptableBytes, 0);
                }
            }

            if (propertyType == typeof(byte))
            {
                // Only the first byte of the field is used.
                return bytes[0];
            }

            if (propertyType == typeof(byte[]))
            {
                return bytes;
            }

            if(propertyType == typeof(char))
            {
                return BitConverter.ToChar(bytes, 0);
                
            }

            if(propertyType == typeof(string))
            {
                return BitConverter.ToString(bytes);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// An explicit PropertyByteLengthAttribute wins over any length derived from the type.
        /// </summary>
        private int GetByteLengthForProperty(PropertyInfo propertyInfo, PropertyByteLengthAttribute lengthAttribute)
        {
            if (lengthAttribute != null)
            {
                return lengthAttribute.Length;
            }

            //void type length equal to 0
            if (propertyInfo.PropertyType.IsArray)
            {
                return 0;
            }

            // The unmanaged size is used; char is the exception and takes the 2 bytes that
            // BitConverter writes.
            if (propertyInfo.PropertyType == typeof(char))
            {
                return sizeof(char);
            }
            // For other types Marshal.SizeOf gives the size, e.g. 4 for int, 2 for short and 1 for
            // byte.
            return Marshal.SizeOf(propertyInfo.PropertyType);
        }
    }
}
