using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// A representation of a CylaDex Shared Output
    /// </summary>
    public class TTSharedOutput : TTDevice
    {
        /// <summary>
        /// The output of the SharedOutput
        /// </summary>
        public TTFncSet Output
        {
            get => _output;
            set => _output = value;
        }
        /// <summary>
        /// The NbtType "a" default marks the output of a shared output.
        /// </summary>
        private TTFncSet _output = new TTFncSet() { NbtType = "a" };

        /// <summary>
        /// Constructs a TTSharedOutput
        /// </summary>
        /// <param name="name"></param>
        /// <param name="centralUnit"></param>
        /// <param name="nr"></param>
        public TTSharedOutput(string name, byte centralUnit, short nr) : base(name, new TTAdres(centralUnit, 73, nr))
        {
        }

        /// <summary>
        /// Constructs a new TTSharedOutput
        /// </summary>
        /// <param name="name"></param>
        /// <param name="address"></param>
        public TTSharedOutput(string name, TTAdres address) : base(name, address)
        {
        }
        /// <summary>
        /// Creates a duplicate
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The name, the address with its function and the Output are copied.
            return new TTSharedOutput(String.Copy(Name), (TTAdres)Address.Clone()) { Output = Output.Clone() };
        }

        public override int GetHashCode()
        {
            // A negative number sign-extends over the function bits.
            return this.Address.mFnc << 16 | this.Address.mNr;
        }
    }
}
