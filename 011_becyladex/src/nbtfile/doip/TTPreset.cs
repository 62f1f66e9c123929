using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// A representation of a audio playlist
    /// </summary>
    public sealed class TTPreset : ICloneable
    {
        /// <summary>
        /// The position of this playlist
        /// </summary>
        public byte Position { get; set; }
        /// <summary>
        /// The extern name of the playlist
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Title is not set by the constructor and is not copied by Clone.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Defines if the tracks inside this playlist are shuffled
        /// </summary>
        public bool Shuffle { get; set; } = true;
        /// <summary>
        /// Constructs a new audio playlist
        /// </summary>
        /// <param name="position"></param>
        /// <param name="name"></param>
        public TTPreset(byte position, string name)
        {
            Position = position;
            Name = name;
        }

        public object Clone()
        {
            // The clone keeps Position, Name and Shuffle but leaves Title null.
            return new TTPreset(this.Position, this.Name) {Shuffle = this.Shuffle};
        }
    }
}
