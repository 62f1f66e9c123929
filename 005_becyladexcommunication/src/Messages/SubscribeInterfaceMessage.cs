/*
 * Subscription command with an action byte and a message type byte at positions 0 and 1.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class SubscribeInterfaceMessage
    {
        [PropertyOrder(0)]
        public byte Action { get; set; }

        [PropertyOrder(1)]
        public byte MessageType { get; set; }
    }
}
