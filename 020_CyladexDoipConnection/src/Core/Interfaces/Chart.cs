/*
 * Chart data for one device: lines grouped by timestamp, plus chart type, period and descriptions
 * for both axes. Every property is fixed by the constructor except the device address.
 */
using System;
using System.Collections.Generic;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
    public class Chart
    {
        /// <summary>
        /// The constructor stores the caller's dictionary reference, so later changes the caller
        /// makes to it show through here.
        /// </summary>
        public IDictionary<DateTime, IList<ChartLine>> ChartLinesMap { get; private set; }

        public ChartType ChartType { get; private set; }

        /// <summary>
        /// Unlike the other properties, this one has a public setter and can be replaced after
        /// construction.
        /// </summary>
        public DeviceAddress DeviceAddress { get; set; }

        public ChartPeriod Period { get; private set; }

        public Description XDescription { get; private set; }

        public Description YDescription { get; private set; }

        public Chart(DeviceAddress deviceAddress, ChartType chartType, ChartPeriod period, IDictionary<DateTime, IList<ChartLine>> chartLinesMap, Description xDescription, Description yDescription)
        {
            ChartLinesMap = chartLinesMap;
            DeviceAddress = deviceAddress;
            ChartType = chartType;
            Period = period;
            XDescription = xDescription;
            YDescription = yDescription;
        }
    }
}
