/*
 * Builds the list of access rules that apply to a group from the DoipTable's access-control
 * functions, its global access items and its permission rules. getAccessRulesList uses the group's
 * AccessRuleBehavior to choose the result: one placeholder rule, one global rule, the group's own
 * rules, or one rule keyed by the behavior value. A rule grants access unless its access control
 * has a Denied permission rule for the group's address. getAccessRulesListForReaders builds the
 * full per-access-control list that getAccessRulesList falls back on.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class GroupEx
    {
        public static AccessRuleList getAccessRulesList(this Group groep, DoipTable doip)
        {
            // Behavior 0 returns at once with one placeholder rule: reader key 0, no access, and
            // empty condition and function sets.
            if (groep.AccessRuleBehavior == 0)
            {
                return new AccessRuleList()
                {
                    new AccessRule()
                    {
                        ReaderKey = 0,
                        UserHasAccess = false,
                        Condition = TTFncSet.Empty.Clone(),
                        Function = TTFncSet.Empty.Clone(),
                        GroupOrUserid = groep.Address
                    }
                };
            }

            // The access-control values are read once here and reused by every branch below.
            List<TTAccessControl> accessControlsList = doip.GetFunctionList<TTAccessControl>(Functions.FIdAccessControl).Select(x => x.Value).ToList();

            // Flattens the access items of every access control and keeps those whose
            // UserOrGroupId matches the group, so one control can give several rules.
            List<AccessRule> individualItems = accessControlsList
                .SelectMany(accessControl => accessControl.AccessItems, (accessControl, acceesItem) => new { accessControl, acceesItem })
                .Where(a => a.acceesItem.UserOrGroupId.Equals(groep.Address))
                .Select(a => new AccessRule(a.accessControl.Address, !doip.GetPermissionRulesOfItem(a.accessControl.Address).Any(x => x.UserGroupId.Equals(groep.Address) && x.PermissionRuleType == PermissionRule.Type.Denied), a.acceesItem.Condition, a.acceesItem.GroupFunction)
                {
                    GroupOrUserid = groep.Address
                })
                .ToList();

            List<AccessRule> globalItems = doip.GlobalAccessItems.Values.Where(globalRule => globalRule.UserOrGroupId.Equals(groep.Address)).Select(globalRule => new AccessRule()
            {
                Condition = globalRule.Condition,
                Function = globalRule.GroupFunction,
                GroupOrUserid = globalRule.UserOrGroupId
            }).ToList();

            // Behavior 1 with any matching global item returns only the first one; later global
            // items are ignored.
            if (globalItems.Any() && groep.AccessRuleBehavior == 1)
            {
                return new AccessRuleList { globalItems.First() };
            }
            if (individualItems.Any())
            {
                AccessRuleList accessRulesList = new AccessRuleList();
                // Behavior 2 adds an empty-condition rule for each access control whose address
                // hash code matches no individual rule's ReaderKey, then sorts everything by
                // ReaderKey. Above 2, the behavior value is used as a reader key: the matching
                // individual rule is taken, or else the matching rule from
                // getAccessRulesListForReaders, whose First throws if no rule has that key. Any
                // other value keeps the individual rules sorted by ReaderKey.
                if (groep.AccessRuleBehavior == 2)
                {
                    List<AccessRule> missingAccessRuleInAccessControl = accessControlsList.Where(accessControl => !individualItems.Any(x => x.ReaderKey == accessControl.Address.GetHashCode())).Select(accessControl => new AccessRule(accessControl.Address, !doip.GetPermissionRulesOfItem(accessControl.Address).Any(x => x.UserGroupId.Equals(groep.Address) && x.PermissionRuleType == PermissionRule.Type.Denied), TTFncSet.Empty.Clone(), TTFncSet.Empty.Clone())
                    {
                        GroupOrUserid = groep.Address
                    }).ToList();

                    foreach (var item in individualItems.Union(missingAccessRuleInAccessControl).OrderBy(x => x.ReaderKey))
                        accessRulesList.Add(item);

                }
                else if (groep.AccessRuleBehavior > 2) accessRulesList.Add(individualItems.FirstOrDefault(x => x.ReaderKey == groep.AccessRuleBehavior) ?? getAccessRulesListForReaders(groep, doip).First(x => x.ReaderKey == groep.AccessRuleBehavior));
                else
                {
                    foreach (AccessRule accessRule in individualItems.OrderBy(x => x.ReaderKey))
                        accessRulesList.Add(accessRule);
                }
                return accessRulesList;
            }
            AccessRuleList accessRuleList2 = new AccessRuleList();
            List<AccessRule> accessRulesListForReaders = getAccessRulesListForReaders(groep, doip);
            // With no individual items, behavior 1 collapses to a single allow rule keyed 1 when
            // every reader rule grants access; All is also true for an empty list.
            if (accessRulesListForReaders.All(x => x.UserHasAccess) && groep.AccessRuleBehavior == 1)
                accessRuleList2.Add(new AccessRule(1, true, TTFncSet.Empty.Clone(), TTFncSet.Empty.Clone()) { GroupOrUserid = groep.Address });
            else
            {
                if (accessRulesListForReaders.Any(x => x.UserHasAccess))
                {
                    // A mix of granted and denied reader rules returns either the single rule
                    // keyed by a behavior above 2 or every reader rule.
                    if (accessRulesListForReaders.Any(x => !x.UserHasAccess))
                    {
                        if (groep.AccessRuleBehavior > 2)
                        {
                            accessRuleList2.Add(accessRulesListForReaders.First(x => x.ReaderKey == groep.AccessRuleBehavior));
                            return accessRuleList2;
                        }
                        {
                            foreach (AccessRule accessRule2 in accessRulesListForReaders)
                            {
                                accessRuleList2.Add(accessRule2);
                            }

                            return accessRuleList2;
                        }
                    }
                }
                // Reached when no reader rule grants access, or when all of them grant it and
                // behavior is not 1.
                if (groep.AccessRuleBehavior == 0)accessRuleList2.Add(new AccessRule()
                {
                    ReaderKey = 0,
                    UserHasAccess = false,
                    Condition = TTFncSet.Empty.Clone(),
                    Function = TTFncSet.Empty.Clone(),
                    GroupOrUserid = groep.Address
                });
                else {
                    foreach (AccessRule accessRule3 in accessRulesListForReaders)
                    {
                        accessRuleList2.Add(accessRule3);
                    }
                }
            }

            return accessRuleList2;
        }
        /// <summary>
        /// Adds one rule per access item matching the group, plus an empty-condition rule for each
        /// access control whose address hash code matches no such rule's ReaderKey, and sorts the
        /// result by ReaderKey. Access is denied only by a Denied permission rule for the group on
        /// that control.
        /// </summary>
        public static List<AccessRule> getAccessRulesListForReaders(this Group groep, DoipTable doip)
        {
            List<TTAccessControl> accessControlsList = doip.GetFunctionList<TTAccessControl>(Functions.FIdAccessControl).Select(x => x.Value).ToList();

            List<AccessRule> individualItems = accessControlsList
                .SelectMany(accessControl => accessControl.AccessItems, (accessControl, acceesItem) => new { accessControl, acceesItem })
                .Where(a => a.acceesItem.UserOrGroupId == groep.Address)
                .Select(a => new AccessRule(a.accessControl.Address, !doip.GetPermissionRulesOfItem(a.accessControl.Address).Any(x => x.UserGroupId.Equals(groep.Address) && x.PermissionRuleType == PermissionRule.Type.Denied), a.acceesItem.Condition, a.acceesItem.GroupFunction)
                {
                    GroupOrUserid = groep.Address
                })
                .ToList();

            List<AccessRule> qualifiedItems = accessControlsList.Where(accessControl => !individualItems.Any(x => x.ReaderKey == accessControl.Address.GetHashCode())).Select(accessControl => new AccessRule(accessControl.Address, !doip.GetPermissionRulesOfItem(accessControl.Address).Any(x => x.UserGroupId.Equals(groep.Address) && x.PermissionRuleType == PermissionRule.Type.Denied), TTFncSet.Empty.Clone(), TTFncSet.Empty.Clone())
            {
                GroupOrUserid = groep.Address
            }).ToList();

            return individualItems.Union(qualifiedItems).OrderBy(x => x.ReaderKey).ToList();
        }
    }
}
