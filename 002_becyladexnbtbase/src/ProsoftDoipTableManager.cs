/*
 * Extends the DOIP table manager with Opus-specific upkeep and cloud installation handling. After
 * each table change it restores the room and function order in Opus config tables. It also makes
 * sure an "ALARM" room exists whenever an Opus interface is present, both at load time and when
 * one is added later. The cloud methods register or remove the table as a cloud installation and
 * store the resulting id in the table's metadata. Registration also merges the installation's
 * cloud users into the local user table. On errors whose message mentions bad credentials or an
 * unknown device, stored credentials are removed before the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.Classes.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using OpusTable.Generator.Extensions;

namespace be.cyladex.nbtbase;

public class ProsoftDoipTableManager : DoipTableManager, IProsoftDoipTableManager
{
    public ProsoftDoipTableManager(ICurveTypeRepository curveTypeRespository, ILampTypeRepository lampTypeRepository,
        IHeatingSystemTypeRepository heatingSystemTypeRepository,
        ICoolingSystemTypeRepository coolingSystemTypeRepository, ITdsInterfaceRepository tdsInterfaceRepository,
        IExternalHvacSensorIdConverterRepository externalHvacSensorIdConverterRepository,
        IVentingSystemTypeRepository ventingSystemTypeRepository, IDryingSystemTypeRepository dryingSystemTypeRepository)
        : base(curveTypeRespository, lampTypeRepository, heatingSystemTypeRepository, coolingSystemTypeRepository,
            tdsInterfaceRepository, externalHvacSensorIdConverterRepository, ventingSystemTypeRepository,
            dryingSystemTypeRepository)
    {
    }

    /// <summary>
    /// Only config tables holding an OpusTable are reordered. Interfaces without a table are
    /// skipped.
    /// </summary>
    private void FixOpusTableSortOrder()
    {
        if (DoipTable == null) return;
        //Change sort order for Room and it's function
        foreach (var table in DoipTable.InputInterfaces.Select(x => x.Value).OfType<IConfigTable<OpusTable.OpusTable>>()
                     .Select(x => x.Table).Where(x => x != null))
            table.RestoreOrderOfRoom().Rooms
                .ForEach(x => { x.RestoreOrderOfFunctions(); });
    }

    /// <summary>
    /// Runs the base behaviour first, then does the Opus upkeep on the new table and subscribes to
    /// its interface collection. A null table means there is nothing to fix or watch.
    /// </summary>
    protected override void AfterDoipTableChange()
    {
        base.AfterDoipTableChange();

        if (DoipTable == null) return;

        FixOpusTableSortOrder();

        if (DoipTable.InputInterfaces.Values.OfType<OpusInterface<OpusTable.OpusTable>>().Any()) TryAddAlarmRoom();

        DoipTable.InputInterfaces.CollectionChanged += InputInterfaces_CollectionChanged;
    }

    /// <summary>
    /// Only Add actions matter. Each new item is expected as a Tuple whose second element is the
    /// interface, and any other item shape is ignored. Failures are logged instead of being thrown
    /// back into the collection's change notification.
    /// </summary>
    private void InputInterfaces_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            if (e.Action != NotifyCollectionChangedAction.Add) return;

            if (e.NewItems.OfType<Tuple<int, InputInterface>>().Select(x => x.Item2).OfType<OpusInterface<OpusTable.OpusTable>>()
                .Any()) TryAddAlarmRoom();
        }
        catch (Exception ex)
        {
            ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.Prosoft, "Add alarm room",
                nameof(ProsoftDoipTableManager), "Failed to add alarm room. " + ex.Message, ex.StackTrace,
                LogLevel.Error));
        }
    }

    private void TryAddAlarmRoom()
    {
        // The name check is case-insensitive, so a room named "Alarm" also counts and no second
        // room is added.
        var hasAlarmRoom = DoipTable.Rooms.Any(x => x.Value.Name.ToUpper() == "ALARM");
        if (hasAlarmRoom) return;

        // The new key is the highest existing key plus one. For example, keys 1, 2, 5 give 6. With
        // no rooms at all the key is 1. A highest key of 32767 wraps to -32768 in an unchecked
        // context.
        var lastKey = (short)(DoipTable.Rooms.OrderBy(x => x.Key).LastOrDefault().Key + 1);
        DoipTable.Rooms.Add(lastKey, new TTRoom("ALARM", lastKey));
    }

    /// <summary>
    /// Creates the installation in the cloud together with info for every central unit. It then
    /// records the installation in the workspace context and copies its id and name into the table
    /// metadata. Finally it loads the installation's users and merges them into the local user
    /// table.
    /// </summary>
    public async Task<InstallationInfo> AddInstallationToDoipAsync(string installationName,
        UserInfo systemIntegratorCloudUser, List<InstallationUser> installationUserss,
        List<InstallationGroup> installationGroups, ICloudServices cloudService)
    {
        try
        {
            //1 - get id from cloud
            var installation = await cloudService.AddInstallationAsync(installationName, systemIntegratorCloudUser,
                installationUserss, installationGroups,
                DoipTable.Centrales.Values.ToList().Select(x => x.ToCentralUnitInfo()).ToList());

            ProsoftWorkspaceContext.Current.Installation = installation;
            //2 - set id
            DoipTable.NbtMetaData.CloudIdentifier = installation.InstallationId;
            DoipTable.NbtMetaData.InstallationName = installation.Name;
            //3 - get all user from cloud for the installation, update useractor in workspaces

            var installationUsers = await cloudService.GetInstallationUsersAsync(installation.InstallationId);

            MergeSystemIntigratorUser(installation, installationUsers);

            return installation;
        }
        catch (AggregateException ex)
        {
            // Unwraps the aggregate to its first inner exception, so callers see the underlying
            // error rather than the wrapper.
            var exception = ex.Flatten().InnerException;
            if (exception.Message.Contains("Bad credentials") ||
                exception.Message.Contains("No device with that authentication"))
                ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();
            throw exception;
        }
        catch (Exception ex)
        {
            if (ex.Message.Contains("Bad credentials") || ex.Message.Contains("No device with that authentication"))
                ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();
            throw ex;
        }
    }

    /// <summary>
    /// The continuation runs whether the removal succeeds or fails. On success the table's cloud id
    /// is reset to 0. On failure the flattened inner exception is rethrown inside the continuation,
    /// which makes the returned task fault with it.
    /// </summary>
    public Task RemoveDoipTableFromInstallationAsync(InstallationInfo installation, ICloudServices cloudService)
    {
        return cloudService.RemoveInstallationAsync(installation.InstallationId).ContinueWith(x =>
        {
            if (x.Exception == null)
            {
                DoipTable.NbtMetaData.CloudIdentifier = 0;
                return;
            }

            Exception exception = null;
            if (x.Exception is not null)
                exception = x.Exception.Flatten().InnerException;
            else
                exception = x.Exception;

            if (exception.Message.Contains("Bad credentials") ||
                exception.Message.Contains("No device with that authentication"))
            {
                ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();
                throw exception;
            }

            throw exception;
        });
    }

    /// <summary>
    /// Only users that carry a cloud User are considered. A local user is matched by email address,
    /// and a new local user is built from the cloud names when no match exists. The cloud id
    /// becomes the user number of address (0, 248, id); for example, id 3 gives (0, 248, 3). When
    /// that address is already used by any local user, this user is left completely unchanged,
    /// roles included.
    /// </summary>
    private InstallationInfo MergeSystemIntigratorUser(InstallationInfo installation,
        IEnumerable<InstallationUser> installationUsers)
    {
        foreach (var installationUser in installationUsers.Where(x => x.User != null))
        {
            var nbtUser = DoipTable.UserTable.Users
                .FirstOrDefault(x => x.Value.EmailAddress == installationUser.User.Email).Value;

            var newUserCreated = false;
            if (nbtUser == null)
            {
                newUserCreated = true;
                nbtUser = new User { Name = installationUser.User.FirstName + " " + installationUser.User.SurName, EmailAddress = installationUser.User.Email };
            }

            // The id is cast to short, so the address uses the low 16 bits of IdInProsoft.
            if (!DoipTable.UserTable.Users.Any(x =>
                    x.Value.Address.Equals(new TTAdres(0, 248, (short)installationUser.IdInProsoft))))
            {
                // A local user found by email is filed again under its new address.
                if (!newUserCreated) DoipTable.UserTable.Users.Remove(nbtUser.Address);
                nbtUser.Address = new TTAdres(0, 248, (short)installationUser.IdInProsoft);
                if (!newUserCreated) DoipTable.UserTable.Users.Add(nbtUser.Address, nbtUser);
                // IsSystemIntegrator is set whenever the "si" role is present. "owner" takes
                // precedence over "user". With neither role, the existing CloudRole is kept.
                if (installationUser.Roles.Any(x => x == "si"))
                    nbtUser.IsSystemIntegrator = true;
                else
                    nbtUser.IsSystemIntegrator = false;
                if (installationUser.Roles.Any(x => x == "owner"))
                    nbtUser.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.Installer);
                else if (installationUser.Roles.Any(x => x == "user"))
                    nbtUser.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.User);

                if (newUserCreated)
                {
                    // New users join group (0, 249, 0) and are added only after their address is
                    // set, because the user table is keyed by address.
                    nbtUser.Group = new TTAdres(0, 249, 0);
                    DoipTable.UserTable.Users.Add(nbtUser.Address, nbtUser);
                }
            }
        }

        return installation;
    }
}
