using System;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.Attributes
{
    /// <example>
    ///  [ParentFunctionConstraint(new Functions[] { Functions.TASK, Functions.SMASTERRNG })]
    /// </example>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ParentFunctionConstraintAttribute : ConstraintsAttribute
    {
        /// <summary>
        /// In some cases (scenario) it is not possible for SmasterRNG to be part of a intructions
        /// </summary>
        private string[] _exceptFor;
        public Functions[] AllowedParentFunctions { get; private set; }
        /// <summary>
        /// Addresses are parsed again on each read; the one-argument constructor sets an empty
        /// list, so this is never null there.
        /// </summary>
        public TTAdres[] ExceptFor { get { return _exceptFor .Select(x => x.ToAdres()).ToArray(); } }

        public ParentFunctionConstraintAttribute(params Functions[] allowedParentFunctions)
        {
            AllowedParentFunctions = allowedParentFunctions;
            // Empty, never null, so ExceptFor can be read without a null check.
            _exceptFor = new string[0];
        }

        public ParentFunctionConstraintAttribute(Functions[] allowedParentFunctions, string[] exceptFor)
        {
            AllowedParentFunctions = allowedParentFunctions;
            _exceptFor = exceptFor;
        }
    }
}
