/*
 * Downloads a file and its attachments for a tdsNumber from a server-streaming gRPC call and
 * assembles them in memory. A metadata message names the main file, and file chunks fill a shared
 * buffer until an End chunk closes one file. A closed file whose chunk name differs from the
 * metadata name becomes an attachment. Otherwise it becomes the main file, which holds the
 * attachments list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using ExecutableFileInfo = Cyladex.Doip.Connection.Core.Interfaces.ExecutableFileInfo;
using FileChunk = be.cyladex.g3.proto.endpoints.FileChunk;
using GetExecutableFileRequest = be.cyladex.g3.proto.endpoints.GetExecutableFileRequest;
using GetExecutableFileResponse = be.cyladex.g3.proto.endpoints.GetExecutableFileResponse;
using ExecutableFileService = be.cyladex.g3.proto.endpoints.ExecutableFileService;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class ExecutableFileClientService : ServiceBase, IExecutableFile
    {
        private readonly ExecutableFileService.ExecutableFileServiceClient _executableFileClient;

        public ExecutableFileClientService(
            Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier, 
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _executableFileClient = new ExecutableFileService.ExecutableFileServiceClient(channel());
        }

        public async Task<ExecutableFileInfo> GetExecutableFileAsync(int tdsNumber)
        {
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            // The using declaration disposes the streaming call when the method returns or throws.
            using var reader = _executableFileClient
                .GetExecutableFile(new GetExecutableFileRequest { TdsNumber = tdsNumber }, metaData);

            // memory collects the bytes of the file currently being received and is replaced after
            // each End chunk, so consecutive files never share bytes.
            var memory = new MemoryStream();
            string filename = null;
            ExecutableFileInfo mainFileInfo = null;
            var attachments = new List<ExecutableFileInfo>();

            while (await reader.ResponseStream.MoveNext())
            {
                var package = reader.ResponseStream.Current;

                switch (package.ResponseCase)
                {
                    case GetExecutableFileResponse.ResponseOneofCase.MetaData:
                        filename = package.MetaData.FileName;
                        break;
                    case GetExecutableFileResponse.ResponseOneofCase.FileChunk:
                        switch (package.FileChunk.PacketType)
                        {
                            case FileChunk.Types.PacketType.Begin:
                            case FileChunk.Types.PacketType.Ongoing:
                                await memory.WriteAsync(
                                    package.FileChunk.FileChunk_.ToByteArray(),
                                    0,
                                    package.FileChunk.FileChunk_.ToByteArray().Length)
                                    .ConfigureAwait(false);
                                break;
                            case FileChunk.Types.PacketType.End:
                                // The End chunk's own payload is not written; a file's content is
                                // only what its Begin and Ongoing chunks carried. An End chunk
                                // without a name, or with the main file name, yields the main
                                // file. If the metadata has not arrived yet, filename is null and
                                // any named End chunk counts as an attachment.
                                if (package.FileChunk.FileNameCase == FileChunk.FileNameOneofCase.Name &&
                                    filename != package.FileChunk.Name)
                                    attachments.Add(new ExecutableFileInfo
                                    {
                                        FileName = package.FileChunk.Name,
                                        FileContent = memory.ToArray(),
                                            Attachments = null
                                    });
                                else
                                    mainFileInfo = new ExecutableFileInfo
                                    {
                                        FileName = filename,
                                        FileContent = memory.ToArray(),
                                        Attachments = attachments
                                    };

                                memory = new MemoryStream();
                                break;
                        }
                        continue;
                }
            }

            // Metadata is required: a stream that never sent it throws, even if chunks were
            // received.
            if (filename == null)
                throw new Exception($"Invalid configuration file. No meta data received for {tdsNumber}");

            // mainFileInfo is null when no End chunk was taken as the main file. Its Attachments
            // is the same list object filled during the loop, so attachments closed after the main
            // file are included too.
            return mainFileInfo;
        }
    }
}
