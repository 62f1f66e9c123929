/*
 * Keep-alive acknowledgement tagged "ackal", carrying only an installation id and a central unit
 * id at header positions 1 and 2.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    [DirectAmqpMessageIdentification("ackal")]
    public sealed class AckKeepTdsAmqpAliveMessage:AmqpDirectMessageBase
    {
        [HeaderParameterPosition(1)]
        public string InstallationId { get; set; }

        [HeaderParameterPosition(2)]
        public string CentralUnitId { get; set; }
       
    }
}
