using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// Some state doesn't need "what" to mean.
    /// For example TIMER doesn't need to know if it is a button being pressed or
    /// timer (the action) being aborted or a mood being started.
    /// If the flow is still  executing the state is TIMER.
    /// </summary>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class FlowsAttachedToStateAttribute: Attribute
    {
        /// <summary>
        /// Flow names kept as given; which flows count as attached is up to the code reading this
        /// attribute.
        /// </summary>
        public string[] FlowAttachedToState { get; private set; }

         public FlowsAttachedToStateAttribute(params string[] flowAttachedToState)
        {
            FlowAttachedToState = flowAttachedToState;
        }
    }
}
