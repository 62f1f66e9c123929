/*
 * Maps one group's access rule list to a single ReaderKey choice and rebuilds the list whenever
 * that choice changes. The key is read from the list's shape: no rules, or a lone rule with key 0,
 * mean none; 1 means all readers; 2 means more than one rule; any other value names a single
 * reader. The setter picks a transition method from the current and requested key, falls back to
 * the none state if that method throws, and then announces the change. Card readers come from the
 * DOIP table's input interfaces, and the group supplies one rule per reader.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.users;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace be.cyladex.nbtbase.users
{
    public class AccessRuleListModel : ViewModelBase
    {
        DoipTable mDoipTable;
        AccessRuleList mList;
        /// <summary>
        /// This group's address is written into every new rule as GroupOrUserid, and the group also
        /// supplies the per-reader rules.
        /// </summary>
        Group _groep;

        public const String READERKEY_PROPERTY = "ReaderKey";

        public int ReaderKey
        {
            get
            {
                // Count decides first: more than one rule reads as 2 whatever the keys are, and no
                // rules read as 0. Only a lone rule reports its own key.
                if (mList.Count > 1)
                {
                    return 2;
                }
                if (mList.Count == 0)
                {
                    return 0;
                }
                return mList[0].ReaderKey;
            }
            set
            {
                // Setting the current key again does nothing, not even raise a notification.
                if (ReaderKey != value)
                {
                    try
                    {
                        // A value of 0 always goes straight to the none state, whatever the
                        // current key is.
                        if (value == 0)
                        {
                            ChangeKeyToNone();
                        }
                        else
                        {
                            // Switches on the key as it was before any change. Equal keys were
                            // already filtered out, so case 2 never sees a value of 2 and case 1
                            // never sees 1.
                            switch (ReaderKey)
                            {
                                case 0: //NONE
                                    if (value == 1)
                                    {
                                        ChangeKeyFromNoneToAll();
                                    }
                                    else if (value == 2)
                                    {
                                        ChangeKeyFromNoneToMultiple();
                                    }
                                    else
                                    {
                                        ChangeKeyFromNoneToSingle(value);
                                    }
                                    break;
                                case 2: //Multiple
                                    if (value == 1)
                                    {
                                        ChangeKeyFromMultipleToAll();
                                    }
                                    else
                                    {
                                        ChangeKeyFromMultipleToSingle(value);
                                    }
                                    break;
                                case 1: //ALL
                                    if (value == 2)
                                    {
                                        ChangeKeyFromAllToMultiple();
                                    }
                                    else
                                    {
                                        ChangeKeyFromAllToSingle(value);
                                    }
                                    break;
                                default: //Single
                                    if (value == 1)
                                    {
                                        ChangeKeyFromSingleToAll();
                                    }
                                    else if (value == 2)
                                    {
                                        ChangeKeyFromSingleToMultiple();
                                    }
                                    else
                                    {
                                        ChangeKeyFromSingleToSingle(value);
                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from a transition leaves the list in the none state.
                        ChangeKeyToNone();
                    }
                    // Raised after both successful and failed transitions.
                    OnPropertyChanged(READERKEY_PROPERTY);
                }
            }
        }

        public AccessRuleListModel(DoipTable table, AccessRuleList list, Group groep) : base(list)
        {
            mDoipTable = table;
            mList = list;
            _groep = groep;
        }

        public ReadOnlyCollection<AccessRule> GetAccesRules()
        {
            return mList.AccessRules;
        }

        private void ChangeKeyToNone()
        {
            mList.Clear();
            // The none state is one rule with key 0, a false flag and cloned empty function sets,
            // not an empty list.
            mList.Add(new AccessRule(0, false, TTFncSet.Empty.Clone(), TTFncSet.Empty.Clone()) { GroupOrUserid = _groep.Address });
        }

        private void ChangeKeyFromNoneToSingle(int key)
        {
            // Appends the new rule without clearing the list.
            mList.Add(new AccessRule(key, true, null, null) { GroupOrUserid = _groep.Address });
        }

        private void ChangeKeyFromNoneToMultiple()
        {
            // Appends the rules the group supplies for the table's readers, in the order returned.
            foreach (AccessRule rule in _groep.getAccessRulesListForReaders(mDoipTable))
            {
                mList.Add(rule);
            }
        }

        private void ChangeKeyFromNoneToAll()
        {
            // All readers is a single rule with key 1.
            ChangeKeyFromNoneToSingle(1);
        }

        private void ChangeKeyFromSingleToAll()
        {
            // Retargets the existing rule so that its condition and function carry over.
            mList[0].ReaderKey = 1;
        }

        private void ChangeKeyFromSingleToMultiple()
        {
            // The old rule is kept so the reader it pointed at reuses it; every other access
            // control gets a new rule with a false flag.
            AccessRule rule = mList[0];
            mList.Clear();
            foreach (var cardReader in GetReaders())
            {
                foreach (var access in cardReader.mAccesssControls.Values)
                {
                    // An access control matches when its address hash code equals the stored key.
                    if (access.Address.GetHashCode() != rule.ReaderKey)
                    {
                        mList.Add(new AccessRule(access.Address, false, null, null) { GroupOrUserid = _groep.Address });
                    }
                    else
                    {
                        mList.Add(rule);
                    }
                }
            }
        }

        private void ChangeKeyFromSingleToSingle(int key)
        {
            mList[0].ReaderKey = key;
        }

        private void ChangeKeyFromAllToSingle(int key)
        {
            mList[0].ReaderKey = key;
        }

        private void ChangeKeyFromAllToMultiple()
        {
            AccessRule multipleData = mList[0];
            mList.Clear();

            foreach (AccessRule rule in _groep.getAccessRulesListForReaders(mDoipTable))
            {
                // Each per-reader rule receives Clone() of the all-readers rule's condition and
                // function instead of that rule's own objects.
                rule.Condition = multipleData.Condition.Clone();
                rule.Function = multipleData.Function.Clone();
                mList.Add(rule);
            }
        }

        private void ChangeKeyFromMultipleToSingle(int key)
        {
            AccessRule singleData = null;
            // Keeps the existing rule for that reader if one exists; otherwise starts a new rule
            // with a true flag.
            foreach (AccessRule rule in mList.AccessRules)
            {
                if (rule.ReaderKey == key)
                {
                    singleData = rule;
                    break;
                }
            }
            mList.Clear();
            if (singleData != null)
            {
                mList.Add(singleData);
            }
            else
            {
                mList.Add(new AccessRule(key, true, null, null) { GroupOrUserid = _groep.Address });
            }
        }

        private void ChangeKeyFromMultipleToAll()
        {
            // Resets through ChangeKeyToNone, then appends the key-1 rule.
            ChangeKeyToNone();
            ChangeKeyFromNoneToAll();
        }

        public override void RestoreModelState()
        {
            // Replaces the contents with the rules of ModelState, which must be an AccessRuleList
            // or the cast throws. The rule objects are added as they are.
            mList.Clear();
            foreach (AccessRule ruleFromModelState in ((AccessRuleList)ModelState).AccessRules)
            {
                mList.Add(ruleFromModelState);
            }
        }

        public List<CardInputInterface> GetReaders()
        {
            List<CardInputInterface> readerList = new List<CardInputInterface>();
            // Keeps only card inputs, in the table's enumeration order.
            foreach (var item in mDoipTable.InputInterfaces)
            {
                if (item.Value is CardInputInterface)
                {
                    readerList.Add(item.Value as CardInputInterface);
                }
            }
            return readerList;
        }

        public BindingList<AccessRuleModel> GetAccessRulesModel()
        {
            // Builds a new list and new wrappers on every call, so callers never share one list.
            BindingList<AccessRuleModel> list = new BindingList<AccessRuleModel>();
            foreach (AccessRule rule in mList.AccessRules)
            {
                list.Add(new AccessRuleModel(rule, mDoipTable));
            }
            return list;
        }


    }
}
