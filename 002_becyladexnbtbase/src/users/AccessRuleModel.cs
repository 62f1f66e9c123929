/*
 * Wraps an AccessRule for data binding. Its properties read and write the rule directly and raise
 * change notifications through ViewModelBase. ReaderName is not stored; the DoipTable turns the
 * rule's reader key into a display string each time it is read.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System;

namespace be.cyladex.nbtbase.users
{
    public class AccessRuleModel : ViewModelBase
    {
        public static string HAS_CONDITION_PROPERTY = "HasCondition";
        public static string HAS_USER_FUNCTION_PROPERTY = "HasUserFunction";


        private AccessRule mAccessRule;
        private DoipTable mTable;



        public string ReaderName
        {
            get { return mTable.GetDisplayString(new TTAdres(mAccessRule.ReaderKey), false, true); }
        }
        /// <summary>
        /// Raises a notification only when the value actually changes.
        /// </summary>
        public bool Access
        {
            get { return mAccessRule.UserHasAccess; }
            set
            {
                if (mAccessRule.UserHasAccess != value)
                {
                    mAccessRule.UserHasAccess = value;
                    OnPropertyChanged("Access");
                }
            }
        }

        /// <summary>
        /// Computed on each read with no stored value, so the Condition setter raises the
        /// notification for this name.
        /// </summary>
        public bool HasCondition => mAccessRule.Condition.HasDevice();

        public bool HasUserFunction => mAccessRule.Function.HasDevice();

        public AccessRuleModel(AccessRule accessRule,DoipTable table): base(accessRule, false)
        {
            mAccessRule = accessRule;
            mTable = table;
        }

        public TTFncSet Condition
        {
            get { return mAccessRule.Condition; }
            set
            {
                // The notification below is raised even when the new value equals the current one.
                if (!mAccessRule.Condition.Equals(value))
                {
                    mAccessRule.Condition = value;
                }

                // Only HasCondition is announced, not "Condition" itself.
                OnPropertyChanged(HAS_CONDITION_PROPERTY);
            }
        }

        public TTFncSet Function
        {
            get { return mAccessRule.Function; }
            set
            {
                if (!mAccessRule.Function.Equals(value))
                {
                    mAccessRule.Function = value;
                }

                // Only HasUserFunction is announced, not "Function" itself.
                OnPropertyChanged(HAS_USER_FUNCTION_PROPERTY);
            }
        }

        public bool IsReaderSpecific
        {
            get { return mAccessRule.IsReaderSpecific; }
        }

        public int ReaderKey
        {
            get { return mAccessRule.ReaderKey; }
            // There is no equality check. ReaderName is announced too, because it is derived from
            // the key.
            set
            {
                mAccessRule.ReaderKey = value;
                OnPropertyChanged("ReaderKey");
                OnPropertyChanged("ReaderName");
            }
        }
    }
}
