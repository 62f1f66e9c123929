using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using be.cyladex.cloud;
using be.cyladex.cloud.Rest;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.FingerProviders;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.prosoft.Classes;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Builds a workspace with its own table manager, credentials, cloud clients and
    /// repositories. The cloud server is the one the application config names (CloudBaseUrl);
    /// the program registers in the cloud under the config's TdsNumber.
    /// </summary>
    public static class WorkspaceFactory
    {
        // Resource paths of the cloud REST API below CloudBaseUrl.
        private const string UserUrl = "user/";
        private const string DeviceUrl = "device/";
        private const string InstallationUrl = "installation/";
        private const string CentralUnitUrl = "central_unit/";
        private const string CentralUnitStatusUrl = "status/";
        private const string ChannelUrl = "channel/";
        private const string SshResourceUrl = "ssh/";
        private const string SshFingerUrl = "finger/";
        private const string ServiceUrl = "service/";
        private const string MetaUrl = "meta/";
        private const string HelloUrl = "hello/";

        private static XsrfTokenSupplier _tokenSupplier;
        private static CredentialManager _credentialManager;
        private static SshRelayServerRepository _sshRelayServerRepository;

        /// <summary>
        /// Creates a workspace; with setAsCurrent it becomes ProsoftWorkspaceContext.Current.
        /// The cloud availability poll starts at once and reports the cloud unavailable until it
        /// first answers.
        /// </summary>
        public static IWorkspaceContext CreateNewWorkspaceContext(string productName, string startupPath, Func<string> privateKeySupplier, string productVersion, bool setAsCurrent)
        {
            int.TryParse(ConfigurationManager.AppSettings["TdsNumber"], out var tdsNumber);
            var baseUrl = ConfigurationManager.AppSettings["CloudBaseUrl"];

            // One sign-in for the program: the remote workspace of Open location and the one made
            // after a log-out use the device the user logged in with.
            var tokenSupplier = _tokenSupplier ??= new XsrfTokenSupplier();
            var credentialManager = _credentialManager ??= new CredentialManager(
                new CloudDeviceRestClient(baseUrl, DeviceUrl, tokenSupplier),
                new CloudUserRestClient(baseUrl, UserUrl, tokenSupplier),
                tdsNumber);
            var cloudService = new CloudService(credentialManager,
                new CloudInstallationRestClient(baseUrl, InstallationUrl, tokenSupplier),
                new CloudCentralUnitRestClient(baseUrl, CentralUnitUrl, CentralUnitStatusUrl, tokenSupplier),
                new CloudRelayServerRestClient(baseUrl, SshResourceUrl, SshFingerUrl, tokenSupplier),
                new CloudServiceSubscriptionDataSourceClient(baseUrl, ServiceUrl, tokenSupplier),
                new CloudInstallationChannelRestClient(baseUrl, ChannelUrl, tokenSupplier));
            var cloudAvailabilityService = new CloudAvailabilityService(new CloudMetaDataSourceClient(baseUrl, MetaUrl, HelloUrl));
            cloudAvailabilityService.Start(CloudAvailabilityReasons.NetworkProblem);

            // The curve, lamp, heating, cooling, venting and drying types and the interface catalog
            // (module kinds, TDS numbers, device types; no categories) come from the Definitions
            // folder beside the program.
            var definitions = Path.Combine(startupPath, "Definitions");
            var lampRepository = File.Exists(Path.Combine(definitions, "CurveTypes.xml"))
                ? new LampRepository(new FileInfo(Path.Combine(definitions, "CurveTypes.xml")),
                    new FileInfo(Path.Combine(definitions, "LampTypes.xml")))
                : new LampRepository();
            var systemRepository = File.Exists(Path.Combine(definitions, "HeatingSystemTypes.xml"))
                ? new CoolHeatingSystemRepository(new FileInfo(Path.Combine(definitions, "CoolingSystemTypes.xml")),
                    new FileInfo(Path.Combine(definitions, "HeatingSystemTypes.xml")),
                    new FileInfo(Path.Combine(definitions, "VentingSystemTypes.xml")),
                    new FileInfo(Path.Combine(definitions, "DryingSystemTypes.xml")))
                : new CoolHeatingSystemRepository();
            var interfaceRepository = File.Exists(Path.Combine(definitions, "TdsCatalog.xml"))
                ? new TdsInterfaceDefinitionRepository(new FileInfo(Path.Combine(definitions, "TdsCatalog.xml")),
                    new FileInfo(Path.Combine(definitions, "OthersCatalog.xml")),
                    new FileInfo(Path.Combine(definitions, "TdsInterfaceConfiguration.xml")),
                    new FileInfo(Path.Combine(definitions, "HVACConfigurations.xml")),
                    new TdsInterfaceCategoryService(new TdsInterfaceCategoryDefinitionRepository()))
                : new TdsInterfaceDefinitionRepository();
            var doipTableManager = new ProsoftDoipTableManager(lampRepository, lampRepository,
                systemRepository, systemRepository, interfaceRepository,
                new ExternalHvacSensorIdConverterRepository(), systemRepository, systemRepository);

            // The relay servers are loaded at sign-in, so they are shared with the sign-in.
            var sshRelayServerRepository = _sshRelayServerRepository ??= new SshRelayServerRepository(cloudService);
            var iconConfigurationsFile = Path.Combine(startupPath, "GUI Icons", "IconConfigurations.xml");

            var workspace = new ProsoftWorkspaceContext(
                productVersion,
                doipTableManager,
                new CredentialStore(productName),
                credentialManager,
                cloudService,
                cloudAvailabilityService,
                sshRelayServerRepository,
                new ServiceSubscriptionRepository(cloudService),
                new SshTunnelService(cloudService),
                new RegisterAmqpService(cloudService, credentialManager),
                new TranslationResourceService(),
                new InstallationsRepository(cloudService),
                tdsNumber,
                new WorkFolderService(productName),
                new CombinedSshFingerProvider(new List<ISshFingerProvider> { new InternalSshFingerProvider(), sshRelayServerRepository }),
                new PackedApplicationVersionSupplier(startupPath),
                new PackedFirmwareVersionSupplier(startupPath),
                new PackedTunnelVersionSupplier(startupPath),
                privateKeySupplier,
                File.Exists(iconConfigurationsFile) ? new IconConfigurationsRepository(File.OpenRead(iconConfigurationsFile)) : new IconConfigurationsRepository(),
                productVersion);

            if (setAsCurrent)
                ProsoftWorkspaceContext.Current = workspace;
            return workspace;
        }
    }
}
