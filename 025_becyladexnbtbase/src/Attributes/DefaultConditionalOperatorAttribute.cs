/*
 * Attaches one ConditionalOperator to a field as its default.
 * PossibleConditionalOperatorsAttribute holds the allowed set as an array; this holds a single
 * value.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DefaultConditionalOperatorAttribute : Attribute
    {
        public ConditionalOperator ConditionalOperator { get; set; }
        public DefaultConditionalOperatorAttribute(ConditionalOperator conditionalOperator)
        {
            ConditionalOperator = conditionalOperator;
        }
    }
}
