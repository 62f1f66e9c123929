using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Values 0 to 5 are the stored operators and each one has its own display text.
    /// </summary>
    public enum ConditionalOperator
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "EQUALS_OP")]
        EQUALS_OP = 0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "GREATER_THEN")]
        GREATER_THEN = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LESS_THEN")]
        LESS_THEN = 2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "GREATER_OR_EQUALS_THEN")]
        GREATER_OR_EQUALS_THEN = 3,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LESS_OR_EQUALS_THEN")]
        LESS_OR_EQUALS_THEN = 4,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "NOT_EQUALS")]
        NOT_EQUALS = 5,

        /// <summary>
        /// 0xFE (254) marks a condition with no operator set and has no display text.
        /// </summary>
        UNCOUPLED = 0xFE,

        /// <summary>
        /// None is the name the input forms use for "no operator set", UNCOUPLED above.
        /// </summary>
        None = UNCOUPLED,
        Simple = 6, // number not given by any file: a value no other member uses

        // Other names of the operators above, as the motors, sensors and converters write them.
        CO_EQUAL = EQUALS_OP,
        EQUALTO = EQUALS_OP,
        LessThenOrEqual = LESS_OR_EQUALS_THEN,
        NONE = UNCOUPLED,
        Invalid = UNCOUPLED
    }
}
