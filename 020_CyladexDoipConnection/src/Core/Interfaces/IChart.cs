/*
 * Fetches a chart for one address over a period and a set of reference dates. totalYLines defaults
 * to -1.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IChart
  {
    Task<Chart> GetChartAsync(DeviceAddress address, ChartPeriod periode, DateTime[] referenceDates, int totalYLines = -1, params ChartOptions[] chartOptions);
  }
}
