/*
 * Holds a user's access rules and keeps at least one entry. Reading AccessRules while the list is
 * empty inserts a READER_NONE, no-access placeholder. Add and AddRange first clear the list
 * whenever its first rule has READER_NONE, whether or not that rule is the placeholder, then raise
 * AccessRulesChanged. WriteToNbt writes each rule in order, and ProcesLineFromNbt forwards each
 * line to the last rule, so following lines belong to the most recently added rule.
 */
using System.Collections.Generic;

using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;
using System;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using System.Collections.ObjectModel;

namespace be.cyladex.nbtfile.users
{
    public delegate void AccesRuleListChangedHandler();

    public class AccessRuleList : ICloneable, INbtWritable, IEnumerable<AccessRule>
    {
        public event AccesRuleListChangedHandler AccessRulesChanged;

        private List<AccessRule> mAccessRules = new List<AccessRule>();

        /// <summary>
        /// The getter mutates the list: an empty list gets the placeholder, so Count is never 0 and
        /// index 0 is always valid. Callers receive a read-only wrapper, so they cannot add items
        /// through it.
        /// </summary>
        public ReadOnlyCollection<AccessRule> AccessRules 
        { 
            get 
            {
                if (mAccessRules == null)
                    mAccessRules = new List<AccessRule>();

                if (mAccessRules.Count == 0)
                    mAccessRules.Add(new AccessRule(AccessRule.READER_NONE, false, null, null));

                return mAccessRules.AsReadOnly(); 
            } 
        }

        public int Count
        {
            get { return AccessRules.Count; }
        }

        /// <summary>
        /// The getter reads through AccessRules, which may insert the placeholder, but the setter
        /// writes mAccessRules directly and raises no AccessRulesChanged.
        /// </summary>
        public AccessRule this[int index] { get { return  AccessRules[index]; } set { mAccessRules[index] = value; }}

        #region ICloneable Members

        /// <summary>
        /// Every rule is cloned; a list holding only the placeholder yields a clone holding one
        /// cloned placeholder, because the clone's Add clears its own auto-inserted one first.
        /// </summary>
        public object Clone()
        {
            AccessRuleList clone = new AccessRuleList();
            foreach (AccessRule rule in AccessRules)
            {
                clone.Add((AccessRule)rule.Clone());
            }
            return clone;
        }
        /// <summary>
        /// A list holding only the placeholder is cleared first, so adding a rule with key 5 leaves
        /// just that rule.
        /// </summary>
        public void Add(AccessRule ar)
        {
            DeleteDefaultItemFromList();
            mAccessRules.Add(ar);
            OnAccessRulesChanged();
        }

        private void OnAccessRulesChanged()
        {
            // The handler is checked for null because the event may have no subscribers.
            if(AccessRulesChanged != null)
                AccessRulesChanged();
        }

        internal void AddRange(IEnumerable<AccessRule> list)
        {
            DeleteDefaultItemFromList();
            mAccessRules.AddRange(list);
            OnAccessRulesChanged();
        }

        /// <summary>
        /// the list always needs an entry for correct validation, even if there is no access rule for a user
        /// </summary>
        private void DeleteDefaultItemFromList()
        {
            if (!HasAccessRules())
            {
                mAccessRules.Clear();
            }
        }

        #endregion

        #region INbtWritable Members

        public void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            foreach (AccessRule rule in AccessRules)
            {
                rule.WriteToNbt(stwr, table);
            }
        }

        public void InitFromNbt(string line, int version)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region INbtProcessable Members

        public object ProcesLineFromNbt(DoipTable table, string line, int version, bool fixAudioZoneLoad = false)
        {
            // The line goes to the last rule, so the rule that a record's "+" line created must
            // already be added before its set lines arrive.
            AccessRules[AccessRules.Count -1].ProcesLineFromNbt(table, line, version, fixAudioZoneLoad);
            return null;
        }
        #endregion

        #region public Methods
        /// <summary>
        /// The list is left empty, and the next read of AccessRules re-inserts the placeholder.
        /// </summary>
        public void Clear()
        {
            mAccessRules.Clear();
            OnAccessRulesChanged();
        }

        /// <summary>
        /// Only the first rule is checked, so a list whose first rule has READER_NONE reports no
        /// rules regardless of the entries after it.
        /// </summary>
        public bool HasAccessRules()
        {
            if (AccessRules[0].ReaderKey == AccessRule.READER_NONE)
                return false;
            return true;
        }

        private AccessRule GetAccessRule(int key)
        {
            foreach (AccessRule rule in AccessRules)
            {
                if (rule.ReaderKey == key)
                    return rule;
            }
            return null;
        }

        private bool CheckReaderKey(int key, List<CardInputInterface> list)
        {
            foreach (CardInputInterface ci in list)
            {
                if (ci.BusAddress.GetHashCode() == key)
                    return true;
            }
            return false;
        }
        #endregion

        #region IEnumerable<AccessRule> Members

        /// <summary>
        /// Enumeration goes through AccessRules, so an empty list still yields the placeholder.
        /// </summary>
        public IEnumerator<AccessRule> GetEnumerator()
        {
            return AccessRules.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return AccessRules.GetEnumerator();
        }

        #endregion
    }
}
