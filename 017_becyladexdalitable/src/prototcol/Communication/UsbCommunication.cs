/*
 * Sends DALI messages over a USB HID device by opening its device path as a file and exchanging
 * fixed-size reports through a FileStream. The constructor opens the handle and builds the stream,
 * so an instance is either ready to use or throws. Dispose closes the stream first and then the
 * handle. A send writes one output report with the address and command in its last two bytes. A
 * send with response waits briefly, then polls input reports and takes the response code and value
 * from their last two bytes.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.Extensions;
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Threading.Tasks;
using TaskEx = System.Threading.Tasks.Task;

namespace be.cyladex.dalitable.prototcol.Communication
{
    sealed class UsbCommunication : IDaliCommunication
    {
        private UsbDeviceInfo _deviceInfo;
        private SafeFileHandle _hidHandle;
        private FileStream _stream;

        public UsbCommunication(UsbDeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;

            _hidHandle = Discoverer.Usb.FileIO.CreateFile(_deviceInfo.DevicePath, 
                Discoverer.Usb.FileIO.GENERIC_READ | Discoverer.Usb.FileIO.GENERIC_WRITE, 
                Discoverer.Usb.FileIO.FILE_SHARE_WRITE | Discoverer.Usb.FileIO.FILE_SHARE_READ, 
                IntPtr.Zero, Discoverer.Usb.FileIO.OPEN_EXISTING, 0, 0);

            // CreateFile reports failure with an invalid handle instead of an exception, so the
            // failure is turned into one here.
            if (_hidHandle.IsInvalid)
                throw new Exception("");
            StartCommunication();
        }

        private void StartCommunication()
        {
            // The buffer holds one input report, and isAsync is false, so the stream works
            // synchronously.
            _stream = new FileStream(_hidHandle, FileAccess.ReadWrite,
                _deviceInfo.HumanInterfaceDevice.Capabilities.InputReportByteLength, false);

            _deviceInfo.HumanInterfaceDevice.FlushQueue(_hidHandle);
        }
       
       
        public void Dispose()
        {
            if (_stream != null)
                _stream.Dispose();
            if (_hidHandle != null)
                _hidHandle.Dispose();
        }
        Tuple<DaliResponseCode, byte> ReadMessage()
        {
            byte[] start = new byte[_deviceInfo.HumanInterfaceDevice.Capabilities.InputReportByteLength];
            int count = 0;
            // Reads at most 40 reports with 15 ms pauses between them, treating a zero at index 1
            // as no reply yet. After 40 tries the last report is decoded anyway.
            do
            {
                _stream.Read(start, 0, start.Length);
                count++;
                TaskEx.Delay(15).Wait();
            }
            while (start[1] == 0 && count < 40);
          
            // The code and value sit at the end of the report. For example, a 9-byte report gives
            // the code at index 7 and the value at index 8.
            return new Tuple<DaliResponseCode, byte>(
                (DaliResponseCode)start[start.Length - 2],
                start[start.Length - 1]);
            
        }
       
        public Task WriteDaliBusMessageAsync(byte adress, byte commando)
        {
            // All bytes except the last two stay zero, index 0 included.
            byte[] message = new byte[_deviceInfo.HumanInterfaceDevice.Capabilities.OutputReportByteLength];
            message[_deviceInfo.HumanInterfaceDevice.Capabilities.OutputReportByteLength - 2] = adress;
            message[_deviceInfo.HumanInterfaceDevice.Capabilities.OutputReportByteLength - 1] = commando;
            return _stream.WriteAsync(message, 0, message.Length);
        }
        public async Task<Tuple<DaliResponseCode, byte>> WriteDaliBusMessageWithResponseAsync(byte adress, byte commando)
        {
            await WriteDaliBusMessageAsync(adress, commando).ConfigureAwait(continueOnCapturedContext: false);
            // Gives the device 25 ms to answer before the first read.
            await Task.Delay(25).ConfigureAwait(continueOnCapturedContext: false);
            return ReadMessage();
        }
    }
}
