/*
 * Requests chart data for a device over the message channel and turns the reply into a Chart keyed
 * by day. GetChartAsync first checks its arguments. It then builds a task that watches the shared
 * response stream for a fresh correlation id, sends a GetChartRequest under that id through the
 * base class's SendMessageAsync, and awaits the first matching reply. The order matters: the reply
 * filter is in place before the request leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Interfaces = Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ChartClientService : AmqpServiceBase, Interfaces.IChart
    {
        /// <summary>
        /// Stream of received messages shared by callers; each call filters it by its own
        /// correlation id.
        /// </summary>
        private readonly IObservable<AmqpReceivedMessage> _responseStream;

        public ChartClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            IObservable<AmqpReceivedMessage> responseStream,
            Func<RetryPolicy> retryPolicy
            ) : base(
                outExchange,
                routingKeyDoipProtocol,
                connection,
                tokenSupplier,
                queueNameSupplier,
                retryPolicy)
        {
            _responseStream = responseStream;
        }

        public async Task<Core.Interfaces.Chart> GetChartAsync(DeviceAddress address, ChartPeriod periode,
            DateTime[] referenceDates, int totalYLines = -1,
            params ChartOptions[] chartOptions)
        {
            // -1 means no line count was given. Y line options need a real count, and TotalLines
            // is set on the request only when the value is not -1.
            if (chartOptions.Contains(ChartOptions.IncludeYLines) && totalYLines == -1)
                throw new ArgumentException("Please specifie the total required y lines when including y line options");

            // Only midnight values pass, because only year, month and day are sent: a value taken
            // with .Date passes, one at 12:30 is rejected.
            if (referenceDates.Any(x => x.Hour > 0 || x.Minute > 0 || x.Second > 0 || x.Millisecond > 0))
                throw new ArgumentException(
                    "Please remove the time component from date time. This can be done by using the property .Date");


            var correlation = Guid.NewGuid().ToString();

            // Each matching reply has its headers checked, and an exception there faults the task.
            // A reply whose result header is "finished" ends the sequence unparsed, so if it comes
            // first FirstAsync fails for lack of elements. Otherwise the first body is parsed, and
            // no reply within five seconds gives a TimeoutException.
            var responseAsIObservable = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => ChartResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync()
                .ToTask();

            var request = new GetChartRequest {DeviceAddress = address, Period = periode};
            if (totalYLines != -1) request.TotalLines = totalYLines;
            request.ChartOptions.AddRange(chartOptions);
            request.ReferenceDate.AddRange(referenceDates.Select(x => new Calender
            {
                Year = x.Year,
                Month = x.Month,
                Day = x.Day
            }));

            await SendMessageAsync(request, nameof(ChartService), nameof(GetChartAsync), Empty, correlationId: correlation);
            var response = await responseAsIObservable;

            // Each map key becomes a midnight DateTime; a repeated day overwrites the lines stored
            // for it earlier.
            var chart = new Dictionary<DateTime, IList<ChartLine>>();
            foreach(var item in response.ChartLinesMap)
                chart[new DateTime(item.Key.Year, item.Key.Month, item.Key.Day)] = item.LineList.ToList();
            
            return new Core.Interfaces.Chart(response.DeviceAddress, response.ChartType,
                response.Period, chart, response.XDescription, response.YDescription);
        }
    }
}
