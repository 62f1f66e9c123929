/*
 * Describes a video stream as five strings mapped to JSON keys: URL, login, codec and optional
 * extra arguments. Clone returns a field-by-field copy. Equals and GetHashCode use all five
 * strings, so two streams with the same settings count as equal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace OpusTable
{
    public class VideoStream : ICloneable
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Only this member is left out of the output when null, while the other members are
        /// written as null.
        /// </summary>
        [JsonProperty("video_arguments", NullValueHandling = NullValueHandling.Ignore)]
        public string VideoArguments { get; set; }

        /// <summary>
        /// Bound to the JSON key "codec".
        /// </summary>
        [JsonProperty("codec")]
        public string Codex { get; set; }

        public object Clone()
        {
            return new VideoStream
            {
                UserName = UserName,
                Password = Password,
                Url = Url,
                Codex = Codex,
                VideoArguments = VideoArguments
            };
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            var stream = obj as VideoStream;
            // Strings are compared with ==, which is ordinal and case-sensitive, so two URLs that
            // differ only in letter case make the streams unequal.
            return stream != null &&
                   UserName == stream.UserName &&
                   Password == stream.Password &&
                   Url == stream.Url &&
                   Codex == stream.Codex &&
                   VideoArguments == stream.VideoArguments;

        }
        public override int GetHashCode()
        {
            // Hashes exactly the fields Equals compares, so equal streams give equal hashes.
            // Changing any field while the stream sits in a hash set or dictionary puts it in the
            // wrong bucket.
            var hashCode = 2084310939;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(UserName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Password);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Url);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Codex);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(VideoArguments);
            return hashCode;
        }
    }
}
