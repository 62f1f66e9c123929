/*
 * Fetches chart data for one device from a gRPC chart service and turns it into a Chart.
 * GetChartAsync checks its arguments and builds authorization metadata through the token supplier
 * held by ServiceBase. It then sends one GetChartRequest through the client created in the
 * constructor and rebuilds the per-day line map with DateTime keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using ChartLine = be.cyladex.g3.proto.endpoints.ChartLine;
using ChartOptions = be.cyladex.g3.proto.endpoints.ChartOptions;
using ChartPeriod = be.cyladex.g3.proto.endpoints.ChartPeriod;
using ChartService = be.cyladex.g3.proto.endpoints.ChartService;
using Calender = be.cyladex.g3.proto.endpoints.Calender;
using ChartResponse = be.cyladex.g3.proto.endpoints.ChartResponse;
using DeviceAddress = be.cyladex.g3.proto.endpoints.DeviceAddress;
using GetChartRequest = be.cyladex.g3.proto.endpoints.GetChartRequest;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class ChartClientService : ServiceBase, IChart
    {
        private readonly ChartService.ChartServiceClient _chartClient;

        public ChartClientService(
            Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _chartClient = new ChartService.ChartServiceClient(channel());
        }

        /// <summary>
        /// totalYLines uses -1 to mean not given; any other value, including 0, is sent as
        /// TotalLines. Unlike the other client services, an RpcException from the call is not
        /// caught here and reaches the caller unchanged.
        /// </summary>
        public async Task<Chart> GetChartAsync(
            DeviceAddress address, 
            ChartPeriod periode, 
            DateTime[] referenceDates, 
            int totalYLines = -1, 
            params ChartOptions[] chartOptions)
        {
            if (chartOptions.Contains(ChartOptions.IncludeYLines) && totalYLines == -1)
                throw new ArgumentException("Please specifie the total required y lines when including y line options");

            // Each reference date must be exactly midnight, because only Year, Month and Day are
            // sent. For example, 2021-03-05 14:30 is rejected, while its .Date, 2021-03-05 00:00,
            // passes.
            if(referenceDates.Any(x => x.Hour > 0 || x.Minute > 0 || x.Second > 0 || x.Millisecond > 0 ))
                throw new ArgumentException("Please remove the time component from date time. This can be done by using the property .Date");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            var request = new GetChartRequest
            {
                DeviceAddress = address, 
                Period = periode, 
            };

            if (totalYLines != -1) 
                request.TotalLines = totalYLines;

            // When no options are passed, params gives an empty array, so nothing is added and the
            // IncludeYLines check above cannot trigger.
            request.ChartOptions.AddRange(chartOptions);
            request.ReferenceDate.AddRange(referenceDates.Select(x => new Calender
            {
                Year = x.Year, 
                Month = x.Month,
                Day = x.Day
            }));

            var chartResponse = await _chartClient
                .GetChartsAsync(request, metaData)
                .ConfigureAwait(false);
            // Each Calender key becomes a midnight DateTime, so a key of 2021/3/5 maps to
            // 2021-03-05 00:00. If two entries share a date, the later one overwrites the earlier
            // through the indexer.
            var chartLine = new Dictionary<DateTime, IList<ChartLine>>();
            foreach (var keyValue in chartResponse.ChartLinesMap)
                chartLine[new DateTime(keyValue.Key.Year, keyValue.Key.Month, keyValue.Key.Day)] =
                    keyValue.LineList.ToList();

            return new Chart(
                chartResponse.DeviceAddress, 
                chartResponse.ChartType, 
                chartResponse.Period,
                chartLine,
                chartResponse.XDescription, 
                chartResponse.YDescription);
        }
    }
}
