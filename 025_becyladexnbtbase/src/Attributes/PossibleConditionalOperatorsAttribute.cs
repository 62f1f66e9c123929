/*
 * Lists the ConditionalOperator values allowed for a field. The constructor takes a plain array,
 * not params, so callers must pass new ConditionalOperator[] { ... }.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class PossibleConditionalOperatorsAttribute : Attribute
    {
        public ConditionalOperator[] RequiredOperators { get; private set; }

        public PossibleConditionalOperatorsAttribute(ConditionalOperator[] _requiredOperators)
        {
            RequiredOperators = _requiredOperators;
        }

    }
}
