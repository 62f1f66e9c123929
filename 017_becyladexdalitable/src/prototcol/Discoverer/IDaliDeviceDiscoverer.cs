/*
 * Declares a device-type enum, whose default value zero is Undifined, and a disposable discoverer
 * contract that yields DaliDeviceInfo records.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace be.cyladex.dalitable.prototcol.Discoverer
{
    public enum DaliDeviceType
    {
        Undifined,
        TDS20620V2 ,
        TDS13621,
    }

    public interface IDaliDeviceDiscoverer : IDisposable
    {
        IEnumerable<DaliDeviceInfo> GetDaliDeviceInfos();
    }
}
