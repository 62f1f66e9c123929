/*
 * Declares the delegate signatures that callers use to wire callbacks and events. They cover a
 * save-needed notification, producing an InputInterface from a list of interface groups, a
 * serial-type deletion that carries CancelEventArgs, and notifications from IR and serial
 * communicators. Those notifications report a bus address status, progress, results, a bare event,
 * or raw recorded code bytes.
 */
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.albenor.albenor.communication;
using be.cyladex.nbtbase.doip;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using System.Collections.Generic;
using System.ComponentModel;

namespace be.cyladex.nbtbase.albenor
{
    public delegate void SaveNeededHandler();
    public delegate InputInterface AddInterfaceHandler(List<InterfaceGroup> interfaces);
    /// <summary>
    /// CancelEventArgs lets a handler set Cancel before the serial type is removed.
    /// </summary>
    public delegate void SerialTypeDeletedEventHandler(object sender, SerialBrand serialBrand, SerialType serialType, CancelEventArgs e);
}

namespace be.cyladex.nbtbase.albenor.albenor.communication
{
    public delegate void IrCookieInterfaceStatusReceivedEventHandler(IrCommunicator sender, BusAdres adres);
    public delegate void SerialTesterProgressHandler(SerialCommunicator sender, classes.InterfaceProgressEventArgs e);
    public delegate void SerialTesterInterfaceResponse(SerialCommunicator sender, classes.InterfaceResultEventArgs e);
    public delegate void SerialTesterEventHandler(SerialCommunicator sender);
    public delegate void SerialTesterCodeRecordedEventHandler(SerialCommunicator sender, byte[] codeBytes);
}
