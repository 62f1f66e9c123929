/*
 * Attaches to a field the Actions values given to the constructor and exposes them through
 * Actions. The params form accepts separate values or one array.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    /// <example>
    /// [ActionConstraint(new Actions[] { Actions.ACTION_ALLON, Actions.ACTION_ALLOFF })]
    /// </example>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ActionConstraintAttribute: ConstraintsAttribute
    {
        public Actions[] Actions { get; private set; }

        public ActionConstraintAttribute(params Actions[] actions)
        {
            Actions = actions;
        }
    }
}
