/*
 * Converts between text messages and byte arrays using attributes found by reflection. An outgoing
 * message becomes one header line followed by one line per body property. The header holds the
 * class's tag, then the header properties in Position order, joined by ';'. The body properties
 * are written in Order order, each ended by '\n'. Decoding splits the text back, finds the single
 * registered class whose tag equals the first header field, creates it and assigns each attributed
 * property. Both directions use Encoding.Default, so both ends need the same default encoding.
 */
using be.cyladex.communication.MessageConverters.Attributes;
using be.cyladex.communication.Messages;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace be.cyladex.communication.MessageConverters
{
    public class DirectAmqpMessageConverter
    {
        private static readonly string[] _newLineSeperator = new string[] { "\n" };
        private static readonly string[] _customHeaderParamSeperator = new string[] { ";" };

        /// <summary>
        /// Assemblies searched for tagged message types; the converter's own assembly is always
        /// first.
        /// </summary>
        private List<Assembly> _messageAssamblies = new List<Assembly>();

        public DirectAmqpMessageConverter()
        {
            _messageAssamblies.Add(typeof(DirectAmqpMessageConverter).Assembly);
        }

        /// <summary>
        /// Listing the converter's own assembly again, or any assembly twice, makes its tagged
        /// types match twice, and decoding then rejects them as ambiguous.
        /// </summary>
        public DirectAmqpMessageConverter(Assembly[] messageLocations) : this()
        {
            _messageAssamblies.AddRange(messageLocations);
        }

        /// <summary>
        /// Throws ArgumentException when the class has no tag. Example: tag "X", header properties
        /// at Positions 1 and 2 holding "a" and "b", and one body property "p" yield "X;a;b\np\n".
        /// </summary>
        public byte[] DirectAmqpMessageToMessage(object message)
        {
            String messageIdentifierInHeader;
            ValideDirectAmqpMessage(message, out messageIdentifierInHeader);

            var allProps = message.GetType().GetProperties()
                .SelectMany(prop => prop.GetCustomAttributes(true).OfType<HeaderParameterPositionAttribute>(), (prop, customAtt) => new { prop, customAtt })
                .OrderBy(e => e.customAtt.Position)
                .Select(e => new Tuple<PropertyInfo, int>(e.prop, e.customAtt.Position))
                .ToList();


            var arrayForHeaderParams = new StringBuilder();
            arrayForHeaderParams.Append(messageIdentifierInHeader);

            
            // Values are written with ToString and must not contain ';' or '\n', because the
            // reader splits on those characters and every later field would shift.
            foreach (var prop in allProps)
            {
               
                arrayForHeaderParams.Append(_customHeaderParamSeperator[0]);
                // A null value appends nothing, leaving two adjacent separators that the reader
                // later reads back as an empty entry.
                arrayForHeaderParams.Append(prop.Item1.GetValue(message, null));
            }

            arrayForHeaderParams.Append(_newLineSeperator[0]);
            var allPropsBody = message.GetType().GetProperties()
                .SelectMany(prop => prop.GetCustomAttributes(true).OfType<PropertyOrderAttribute>(), (prop, customAtt) => new { prop, customAtt })
                .OrderBy(e => e.customAtt.Order)
                .Select(e=> new Tuple<PropertyInfo, int>(e.prop, e.customAtt.Order))
                .ToList();

            var arrayForMessageBody = new StringBuilder();

            // Each body value ends with its own '\n'; the reader drops the one empty entry this
            // leaves after the last line.
            foreach (var prop in allPropsBody)
            {
                
               
                arrayForMessageBody.Append(prop.Item1.GetValue(message, null));
                arrayForMessageBody.Append(_newLineSeperator[0]);
            }

            var fullMessage = new MemoryStream();
            var headerBytes = Encoding.Default.GetBytes(arrayForHeaderParams.ToString());

            fullMessage.Write(headerBytes, 0, headerBytes.Length);

            var bodyInBytes = new byte[0];
            var converted = arrayForMessageBody.ToString();
            if (!string.IsNullOrEmpty(converted))
            {
                bodyInBytes =  Encoding.Default.GetBytes(converted);
            }

            // With no body properties, the message is the header line alone.
            if (bodyInBytes.Length > 0)
            {
                fullMessage.Write(bodyInBytes, 0, bodyInBytes.Length);
            }
            


            return fullMessage.ToArray();
        }

        /// <summary>
        /// The matched type needs a parameterless constructor, and every attributed property must
        /// accept a string, since SetValue receives the raw text.
        /// </summary>
        public object MessageToDirectAmqpMessage(byte[] messageFromAmqp)
        {
            String[] headerParams;
            String[] messageBody;
            Type messageType;

            ValideDirectAmqpMessage(messageFromAmqp, out headerParams, out messageBody, out messageType);

            var directAmqpMessage = Activator.CreateInstance(messageType);

            // Position indexes the split header directly and index 0 is the tag. Header Positions
            // should therefore run from 1 without gaps to match what the writer produced; a
            // Position beyond the field count throws.
            foreach (var prop in messageType.GetProperties().SelectMany(prop => prop.GetCustomAttributes(true).OfType<HeaderParameterPositionAttribute>(), (prop, customAtt) => new { prop, customAtt }).Select(e => new Tuple<PropertyInfo, int>(e.prop, e.customAtt.Position)))
            {

                prop.Item1.SetValue(directAmqpMessage, headerParams[prop.Item2], null);
            }

            foreach (var prop in messageType.GetProperties().SelectMany(prop => prop.GetCustomAttributes(true).OfType<PropertyOrderAttribute>(), (prop, customAtt) => new { prop, customAtt }).Select(e => new Tuple<PropertyInfo, int>(e.prop, e.customAtt.Order)))
            {

                // Body Order values are zero-based indexes into the body lines; fewer
                // lines than the highest Order throws IndexOutOfRangeException.
                prop.Item1.SetValue(directAmqpMessage, messageBody[prop.Item2], null);
            }

            // Classes deriving from AmqpDirectMessageBase also keep every header field, tag
            // included, and all body lines.
            if (directAmqpMessage is AmqpDirectMessageBase)
            {
                ((AmqpDirectMessageBase)directAmqpMessage).Headers = headerParams;
                ((AmqpDirectMessageBase)directAmqpMessage).RawBoy = messageBody;

            }

            return directAmqpMessage;
        }

        /// <summary>
        /// Decodes the bytes, splits off the header and the body lines, and resolves the message
        /// type before any instance is created.
        /// </summary>
        private void ValideDirectAmqpMessage(byte[] messageFromAmqp, out String[] headerParams, out String[] messageBody, out Type messageType)
        {

            var converted = Encoding.Default.GetString(messageFromAmqp);

            if (messageFromAmqp.Length == 0)
            {
                throw new ArgumentException("Could not extract the header params from the message. Empty message");
            }

            // Empty lines are skipped here, so the header is the first non-empty line.
            var header = converted.Split(_newLineSeperator, StringSplitOptions.RemoveEmptyEntries)[0];

            if (string.IsNullOrEmpty(header))
            {
                throw new ArgumentException("Message does not contain any header params");
            }


                headerParams = header.Split(_customHeaderParamSeperator, StringSplitOptions.None);

                // The body starts after the first '\n'; every message written by this class has
                // one there, because the header always ends with it.
                var message = converted.Substring(converted.IndexOf(_newLineSeperator[0]) + _newLineSeperator[0].Length);

                messageBody = message.Split(_newLineSeperator, StringSplitOptions.None);
                // Example: body text "p\nq\n" splits into "p", "q" and "", and the trailing empty
                // entry is removed, leaving two lines.
                if (messageBody.Length > 0 && messageBody[messageBody.Length - 1].Length == 0)
                    Array.Resize(ref messageBody, messageBody.Length - 1);

                var messageIdentifier = headerParams.First();

                // Scans every type of every registered assembly for a
                // DirectAmqpMessageIdentificationAttribute whose tag equals the first header
                // field, compared with ordinal string equality.
                var messageTypes = _messageAssamblies.SelectMany(assamb => assamb.GetTypes(), (assamb, type) => new { assamb, type }).SelectMany(e => e.type.GetCustomAttributes(true).OfType<DirectAmqpMessageIdentificationAttribute>(), (e, customAtt) => new { e, customAtt })
                    .Where(e => e.customAtt.MessageTypeIdentificationTag == messageIdentifier)
                    .Select(e => e.e.type).ToArray();


            // Exactly one type must carry the tag; none and several both throw.
            if (messageTypes.Length == 0)
            {
                throw new ArgumentException(string.Format("Could not find a message type for the defined message identifier in the header of the amqp message. MessageIdentifier={0}", messageIdentifier));
            }

            if (messageTypes.Length > 1)
            {
                throw new ArgumentException(string.Format("Could not find a message type for the defined message identifier in the header of the amqp message. MessageIdentifier={0}", messageIdentifier));
            }

            messageType = messageTypes[0];
        }

        /// <summary>
        /// Reads the tag placed first in the outgoing header; the attribute is required.
        /// </summary>
        private void ValideDirectAmqpMessage(object message, out  String messageIdentifier)
        {
            var attrDirectAmqpMssg = message.GetType().GetCustomAttributes(true).OfType<DirectAmqpMessageIdentificationAttribute>().FirstOrDefault();

            if (attrDirectAmqpMssg == null)
            {
                throw new ArgumentException(string.Format("message of type {0} does not contain an DirectAmqpMessageIdentificationAttribute to specifie the message type" , message.GetType().FullName));
            }

            

            messageIdentifier = attrDirectAmqpMssg.MessageTypeIdentificationTag;
        }
    }
}
