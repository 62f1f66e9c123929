/*
 * Downloads a configuration file and its attachments over a server-streaming gRPC call and
 * rebuilds them into one FileInfo tree. It also lists available configurations, optionally
 * filtered by a tdsNumber, and attaches to a configuration at an address. Every call first builds
 * metadata carrying authorization from the token supplier held by the base class. The gRPC client
 * is created once in the constructor and reused by all three methods.
 */
namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    using be.cyladex.g3.proto.endpoints;
    using be.cyladex.g3.proto.endpoints.services;
    using Core.Interfaces;
    using Extensions;
    using Cyladex.Doip.Connection.Extensions;
    using Google.Protobuf.WellKnownTypes;
    using global::Grpc.Core;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Threading;
    using System.Threading.Tasks;
    using FileInfo = Core.Interfaces.FileInfo;

    /// <summary>
    /// Client class with convenience methods to interact with the configuration file service api of the G3. Also deals
    /// with extra overloads that need to compensate for connection interrupts.
    /// </summary>
    internal class ConfigurationFileClientService : ServiceBase, IConfigurationFile
    {

        private readonly ConfigurationFileService.ConfigurationFileServiceClient _configurationFileClient;

        public ConfigurationFileClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<String, String>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked only here, so every call made through this instance
            // shares that one channel.
            _configurationFileClient = new ConfigurationFileService.ConfigurationFileServiceClient(channel());
        }

        /// <inheritdoc cref="IConfigurationFile.AttachToConfigurationFileAsync"/>
        public async Task AttachToConfigurationFileAsync(Address address)
        {

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // The reply is discarded; the only outcome a caller sees is an exception thrown by the
            // gRPC call.
            _ = await _configurationFileClient.
                AttachToConfigurationFileAsync(address, metaData).ConfigureAwait(false);
        }

        /// <inheritdoc cref="IConfigurationFile.GetConfigurationFileAsync"/>
        public async Task<FileInfo> GetConfigurationFileAsync(Address address)
        {

            _ = address ?? throw new ArgumentNullException(nameof(address));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // The using declaration disposes the streaming call when the method exits, including
            // when an exception is thrown partway through the stream.
            using var reader = _configurationFileClient.GetConfigurationFile(address, metaData);

            // Holds the bytes of the file currently being received and is replaced after each End
            // packet, so one file's bytes never leak into the next.
            MemoryStream memory = new MemoryStream();
            String? filename = null;
            String? md5CheckSum = null;
            FileInfo? mainFileInfo = null;
            List<FileInfo> attachments = new List<FileInfo>();
            // A MetaData message supplies the main file name and checksum, and FileChunk messages
            // carry bytes; an End packet closes one file, either the main file or an attachment.
            while (await reader.ResponseStream.MoveNext())
            {
                var package = reader.ResponseStream.Current;

                switch (package.ResponseCase)
                {
                    case GetConfigurationFileResponse.ResponseOneofCase.MetaData:
                        filename = package.MetaData.FileName;
                        md5CheckSum = package.MetaData.Md5Checksum;
                        break;

                    case GetConfigurationFileResponse.ResponseOneofCase.FileChunk:
                        switch (package.FileChunk.PacketType)
                        {
                            case FileChunk.Types.PacketType.Begin:
                            case FileChunk.Types.PacketType.Ongoing:
                                // Begin and Ongoing chunks are appended in arrival order; the End
                                // packet's own payload is never written to the buffer.
                                await memory.WriteAsync(package.FileChunk.FileChunk_.ToByteArray(), 0, package.FileChunk.FileChunk_.ToByteArray().Length).ConfigureAwait(false);
                                break;
                            case FileChunk.Types.PacketType.End:
                                // An End that carries a name different from the metadata name
                                // closes an attachment, while an End with no name, or with the
                                // main name, closes the main file. For example, with metadata
                                // "a.cfg", an End named "b.bin" becomes an attachment and an End
                                // named "a.cfg" becomes the main file. The attachments list is
                                // shared by reference, so attachments closed after the main file
                                // still appear in it.
                                if (package.FileChunk.FileNameCase == FileChunk.FileNameOneofCase.Name && filename != package.FileChunk.Name)
                                    attachments.Add(new FileInfo()
                                    {
                                        FileName = package.FileChunk.Name,
                                        FileContent = memory.ToArray(),
                                        Attachments = null
                                    });
                                else
                                    mainFileInfo = new FileInfo()
                                    {
                                        FileName = filename,
                                        FileContent = memory.ToArray(),
                                        Attachments = attachments
                                    };
                                // Starts an empty buffer so the next file does not begin with the
                                // previous file's bytes.
                                memory = new MemoryStream();
                                break;
                        }
                        break;
                }
            }

            // A stream that sent no metadata is rejected even if complete chunks arrived.
            if (filename == null)
                throw new Exception($"Invalid configuration file. No meta data received for { ToString(address) }");

            // Only the main file's bytes are passed to IsFileContentValid with the metadata
            // checksum; attachments are not checked here.
            if (mainFileInfo == null || !mainFileInfo.FileContent.IsFileContentValid(md5CheckSum))
                throw new Exception($"File {filename} corrupt or incompleet for { ToString(address) }");

            return mainFileInfo;

        }

        /// <inheritdoc cref="IConfigurationFile.GetConfigurationsInfoAsync"/>
        public async Task<List<ConfigurationInfo>> GetConfigurationsInfoAsync(String? tdsNumber = null)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            GetConfigurationsInfoResponse response;
            // A null tdsNumber sends an empty request; any other value, including an empty string,
            // is placed in the Tds field.
            if (tdsNumber == null)
                response = await _configurationFileClient.GetConfigurationsInfoAsync(new GetConfigurationsInfoRequest(),
                    metaData).ConfigureAwait(false);
            else
                response = await _configurationFileClient.GetConfigurationsInfoAsync(new GetConfigurationsInfoRequest()
                {
                    Tds = tdsNumber
                },
                    metaData).ConfigureAwait(false);

            // Copies the repeated protobuf field into a new List for the caller.
            return response.ConfigurationInfo.ToList();

        }
    }
}
