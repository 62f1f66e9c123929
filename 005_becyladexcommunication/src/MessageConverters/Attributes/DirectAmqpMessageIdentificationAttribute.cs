/*
 * Marks a message class with the tag that DirectAmqpMessageConverter writes first in the header
 * and matches on receipt to pick the class; at most one per class.
 */
using System;

namespace be.cyladex.communication.MessageConverters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DirectAmqpMessageIdentificationAttribute : Attribute
    {
        public DirectAmqpMessageIdentificationAttribute() { }

        public DirectAmqpMessageIdentificationAttribute(String messageTypeIdentificationTag)
        {
            MessageTypeIdentificationTag = messageTypeIdentificationTag;
        }

        public String MessageTypeIdentificationTag { get; set; }
    }

}
