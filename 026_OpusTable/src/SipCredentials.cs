/*
 * Holds a SIP host, port, user name, password and video stream flag that can be bound to JSON.
 * Clone creates a whole new copy, and Merge overwrites this instance in place from another one.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using be.cyladex.nbtbase.interfaces;

namespace OpusTable
{
    public class SipCredentials : IMergable, ICloneable
    {
        [JsonProperty("usesipvideostream")]
        public bool UseSipVideoStream { get; set; }

        [JsonProperty("hostname")]
        public string HostName { get; set; }

        [JsonProperty("port")]
        public string Port { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        public object Clone()
        {
            return new SipCredentials
            {
                HostName = HostName,
                Port = Port,
                Password = Password,
                UserName = UserName,
                UseSipVideoStream = UseSipVideoStream
            };
        }

        public void Merge(object source, IObserver<ItemChanged> changes)
        {
            // A null source or a source of any other type leaves this instance unchanged.
            // Otherwise all five fields are overwritten, including with nulls from the source.
            SipCredentials sip = source as SipCredentials;
            if(sip == null)
                return;
            
            HostName = sip.HostName;
            Port = sip.Port;
            Password = sip.Password;
            UserName = sip.UserName;
            UseSipVideoStream = sip.UseSipVideoStream;
        }
    }
}
