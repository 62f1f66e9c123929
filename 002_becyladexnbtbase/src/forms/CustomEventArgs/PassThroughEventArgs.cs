/*
 * Event arguments that carry one arbitrary object, given to the constructor and readable but not
 * settable from outside.
 */
using System;

namespace be.cyladex.nbtbase.forms.CustomEventArgs {
    public class PassThroughEventArgs : EventArgs {
        public object DataObject { get; private set; }

        public PassThroughEventArgs(object dataObject) {
            DataObject = dataObject;
        }
    }
}
