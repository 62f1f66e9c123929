/*
 * Carries a SIP entry's id, three DTMF strings and an optional device address, with value
 * semantics. Clone builds an independent copy, and Equals and GetHashCode use the same five
 * fields. Instances can therefore act as set members or dictionary keys, as long as they are not
 * changed while stored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace OpusTable
{
    public class SipInfo : ICloneable
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("dtmf_accept_call")]
        public string DtmfAcceptCall { get; set; }

        [JsonProperty("dtmf_end_call")]
        public string DtmfEndCall { get; set; }

        [JsonProperty("dtmf_open_call")]
        public string DtmfOpenDoor { get; set; }

        /// <summary>
        /// Bound to the key "function_open", and omitted from output when null.
        /// </summary>
        [JsonProperty("function_open", NullValueHandling = NullValueHandling.Ignore)]
        public DeviceAddress DeviceAddress { get; set; }

        public object Clone()
        {
            // The address is deep-copied through its own Clone, so edits to the copy's address do
            // not reach this instance. A null address stays null.
            return new SipInfo {
                Id = Id,
                DtmfAcceptCall = DtmfAcceptCall,
                DtmfEndCall = DtmfEndCall,
                DtmfOpenDoor = DtmfOpenDoor,
                DeviceAddress = DeviceAddress == null ? null : (DeviceAddress)DeviceAddress.Clone()
            };
        }

        public override bool Equals(object obj)
        {
            var info = obj as SipInfo;
            // EqualityComparer.Default handles a null DeviceAddress on either side and otherwise
            // uses DeviceAddress.Equals.
            return info != null &&
                   Id == info.Id &&
                   DtmfAcceptCall == info.DtmfAcceptCall &&
                   DtmfEndCall == info.DtmfEndCall &&
                   DtmfOpenDoor == info.DtmfOpenDoor &&
                   EqualityComparer<DeviceAddress>.Default.Equals(DeviceAddress, info.DeviceAddress);
        }

        public override int GetHashCode()
        {
            var hashCode = -899532556;
            // Each step multiplies the running hash and adds the next field's hash, with a null
            // string contributing 0. The arithmetic wraps on overflow in the default unchecked
            // context.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DtmfAcceptCall);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DtmfEndCall);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DtmfOpenDoor);
            hashCode = hashCode * -1521134295 + EqualityComparer<DeviceAddress>.Default.GetHashCode(DeviceAddress);
            return hashCode;
        }
    }
}
