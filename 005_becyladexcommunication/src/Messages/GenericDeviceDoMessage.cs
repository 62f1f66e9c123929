/*
 * Generic device command of four ordered bytes: command, action, level and options, at positions 0
 * through 3.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class GenericDeviceDoMessage
    {
        [PropertyOrder(0)]
        public byte Command { get; set; }

        [PropertyOrder(1)]
        public byte Action { get; set; }

        [PropertyOrder(2)]
        public byte Level { get; set; }

        [PropertyOrder(3)]
        public byte Options { get; set; }

    }
}
