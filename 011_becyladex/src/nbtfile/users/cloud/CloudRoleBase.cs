/*
 * Defines cloud access roles as subclasses that each report a backend name and a CloudRoles value.
 * A localized display name is looked up from resources by that value. A static list holds one
 * instance of each of the three roles and is built on first use by CreateCloudRole or
 * GetAllCloudRoles. Both methods hand out these shared instances, except CreateCloudRole for a
 * value with no matching role.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.users.cloud
{
    public abstract class CloudRoleBase
    {
        /// <summary>
        /// Null until CreateCloudRoles runs; after that it holds NoAccess, Owner and User, in that
        /// order.
        /// </summary>
        static List<CloudRoleBase> mCloudRoles;
        public abstract string GetBackendName();
        public abstract CloudRoles GetCloudRole();
        public string DisplayName
        {
            get => GetDisplayName(GetCloudRole());
        }
        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// Builds a ResourceManager on each call; NoAccess and any value not listed in the switch
        /// share the CloudUserNoAccess string.
        /// </summary>
        protected virtual string GetDisplayName(CloudRoles cloudRole)
        {
            System.Resources.ResourceManager resourceManager = new ResourceManager("be.cyladex.resources.Resources.CardSoftRes", typeof(ProsoftNames).Assembly);
            switch (cloudRole)
            {
                case CloudRoles.Owner:
                    return resourceManager.GetString("CloudUserOwner");
                case CloudRoles.User:
                    return resourceManager.GetString("CloudUserUser");
                case CloudRoles.NoAccess:
                default:
                    return resourceManager.GetString("CloudUserNoAccess");
            }
        }

        /// <summary>
        /// Returns the cached instance for the value, or a fresh NoAccesCloudRole when none
        /// matches.
        /// </summary>
        public static CloudRoleBase CreateCloudRole(CloudRoles cloudRole)
        {
            CreateCloudRoles();
            foreach (CloudRoleBase item in mCloudRoles)
            {
                if (item.GetCloudRole() == cloudRole) return item;
            }
            return new NoAccesCloudRole();
        }
        
        private static void CreateCloudRoles()
        {
            if (mCloudRoles == null)
            {
                mCloudRoles = new List<CloudRoleBase>();
                mCloudRoles.Add(new NoAccesCloudRole());
                mCloudRoles.Add(new OwnerCloudRole());
                mCloudRoles.Add(new UserCloudRole());
            }
        }
        /// <summary>
        /// Returns a read-only view of the cached list, so callers cannot add or remove roles;
        /// UserTableModel copies it, in this order, into AllCloudRoles.
        /// </summary>
        public static ReadOnlyCollection<CloudRoleBase> GetAllCloudRoles()
        {
            CreateCloudRoles();
            return mCloudRoles.AsReadOnly();
        }
    }
}
