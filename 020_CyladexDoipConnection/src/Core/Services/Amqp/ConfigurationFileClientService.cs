/*
 * Requests configuration files and configuration listings from a remote ConfigurationFileService
 * over AMQP, and matches each reply to its request by a fresh correlation id. Each request
 * subscribes to the shared response stream before sending, so a quick reply is not missed. The
 * subscription keeps only its own replies, throws when a reply carries an error header, and times
 * out. For a file, reply parts are gathered until a "finished" result arrives, parsed as protobuf,
 * and grouped by file name. Their chunk bytes are joined into the main file and its attachments,
 * and the main file is checked against the metadata MD5 checksum.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.g3.proto.endpoints.services;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using FileInfo = Cyladex.Doip.Connection.Core.Interfaces.FileInfo;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ConfigurationFileClientService : AmqpServiceBase, IConfigurationFile
    {
        /// <summary>
        /// Carries every received reply; each call filters it by its own correlation id.
        /// </summary>
        private IObservable<AmqpReceivedMessage> _responseStream;
        /// <summary>
        /// Receives the exception and the message whenever a reply body fails to parse.
        /// </summary>
        private IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;

        public ConfigurationFileClientService(string outExchange, string routingKeyDoipProtocol, Func<RabbitMQ.Client.IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, IObservable<AmqpReceivedMessage> responseStream, Func<RetryPolicy> retryPolicy, IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            this._responseStream = responseStream;
            this._corruptedAmqpMessages = corruptedAmqpMessages;
        }

        public Task AttachToConfigurationFileAsync(Address address)
        {
            // Sends without a correlation id and waits for no reply, only for the send itself.
            return SendMessageAsync(address, "ConfigurationFileService", nameof(AttachToConfigurationFileAsync), Empty);
        }

        public async Task<FileInfo> GetConfigurationFileAsync(Address address)
        {


            var correlation = Guid.NewGuid().ToString();

            var memory = new MemoryStream();
            FileInfo mainFileInfo = null;
            var attachments = new List<FileInfo>();


            var parts = new List<AmqpReceivedMessage>();

            // ForEachAsync subscribes at once, before the request goes out. TakeWhile stops at the
            // "finished" reply and leaves it out of parts. The timeout faults the task if 8
            // seconds pass without a matching reply.
            var fileSubscription = _responseStream
                .Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Timeout(TimeSpan.FromSeconds(8))
                .ForEachAsync(x => parts.Add(x));


            await SendMessageAsync(address, "ConfigurationFileService", nameof(GetConfigurationFileAsync),
                Empty, correlation);
            await fileSubscription.ConfigureAwait(false);

            // Parts that failed to parse come back as Empty and are dropped here.
            var parsed = parts.Select(x => Parse(x, GetConfigurationFileResponse.Parser.WithDiscardUnknownFields(true)))
                .Where(x => x != Empty).OfType<GetConfigurationFileResponse>().ToList();

            // First throws if no metadata part arrived.
            var metaInfo = parsed.Where(x => x.ResponseCase == GetConfigurationFileResponse.ResponseOneofCase.MetaData)
                .Select(x => x.MetaData).First();

            // A chunk without its own name belongs to the main file. For example, with metadata
            // FileName "main.cfg", chunks named "a.xml" and unnamed chunks form the groups "a.xml"
            // and "main.cfg".
            var groupedParts = parsed.Where(x => x.ResponseCase == GetConfigurationFileResponse.ResponseOneofCase.FileChunk)
                .GroupBy(x => x.FileChunk.FileNameCase == FileChunk.FileNameOneofCase.Name? x.FileChunk.Name : metaInfo.FileName);

          
            foreach (var groupedPart in groupedParts)
            {
                foreach (var part in groupedPart)
                {
                    switch (part.FileChunk.PacketType)
                    {
                        case FileChunk.Types.PacketType.Begin:
                        case FileChunk.Types.PacketType.Ongoing:
                            // Begin and Ongoing chunks append their bytes to the current buffer in
                            // arrival order.
                            await memory.WriteAsync(part.FileChunk.FileChunk_.ToByteArray(), 0,
                                part.FileChunk.FileChunk_.ToByteArray().Length).ConfigureAwait(false);
                            break;
                        case FileChunk.Types.PacketType.End:
                            {

                                // A chunk named differently from the metadata becomes an
                                // attachment. Any other chunk completes the main file, which holds
                                // the same attachments list, so attachments finished later still
                                // show up in it.
                                if (part.FileChunk.FileNameCase == FileChunk.FileNameOneofCase.Name && metaInfo.FileName != part.FileChunk.Name)
                                    attachments.Add(new FileInfo() { FileName = part.FileChunk.Name, FileContent = memory.ToArray(), Attachments = null });
                                else
                                    mainFileInfo = new FileInfo() { FileName = metaInfo.FileName, FileContent = memory.ToArray(), Attachments = attachments };

                                // A new buffer keeps the next file from inheriting these bytes.
                                memory = new MemoryStream();
                                break;
                            }

                    }
                }
            }

            if (metaInfo.FileName == null)
                throw new Exception($"Invalid configuration file. No meta data received for {ToString(address)}");

            // The whole main file content is checked against the metadata MD5 checksum.
            if (mainFileInfo == null || !mainFileInfo.FileContent.IsFileContentValid(metaInfo.Md5Checksum))
                throw new Exception($"File {metaInfo.FileName} corrupt or incompleet for {ToString(address)}");

            return mainFileInfo;
        }


        public async Task<List<ConfigurationInfo>> GetConfigurationsInfoAsync(string tdsNumber = null)
        {
            var correlation = Guid.NewGuid().ToString();

            // Only the first "success" reply is parsed. Other non-error replies are skipped, and
            // five seconds without a matching reply faults the task.
            var responseOperation = _responseStream
                .Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => GetConfigurationsInfoResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();


            // Tds is set only when a value is given; otherwise an empty request is sent.
            GetConfigurationsInfoRequest request = tdsNumber != null ? (new GetConfigurationsInfoRequest() { Tds = tdsNumber }) : new GetConfigurationsInfoRequest();
            await SendMessageAsync(request, "ConfigurationFileService", nameof(GetConfigurationsInfoAsync), Empty, correlation);

            var response = await responseOperation;

            return response.ConfigurationInfo.ToList();
        }

        private object Parse<T>(AmqpReceivedMessage message, MessageParser<T> parser)
            where T : IMessage<T>
        {
            try
            {
                // Writes the body bytes as a comma-separated decimal list, so a body of bytes 1
                // and 2 logs as "id :[1,2]".
                var sb = new StringBuilder();
                sb.Append("[");
                foreach (var x in message.Body)
                {
                    sb.Append(x);
                    sb.Append(",");
                }

                sb.Remove(sb.Length - 1, 1);
                sb.Append("]");
                Console.WriteLine(message.MessageId + " :" + sb?.ToString());
                return parser.ParseFrom(message.Body);
            }
            catch (System.Exception ex)
            {
                // A body that cannot be parsed is reported to the observer and turned into Empty,
                // so the caller can filter it out.
                _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, message));
                return Empty;
            }
        }
    }
}
