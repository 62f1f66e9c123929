/*
 * Constraint carrying no data. Default is one shared instance that can be reused.
 */
namespace be.cyladex.nbtbase.Attributes
{
    public class EmptyConstraintAttribute : ConstraintsAttribute
    {
        public static readonly EmptyConstraintAttribute Default = new EmptyConstraintAttribute();
    }
}
