/*
 * Defines a disposable source of a device fingerprint ID string, chosen by a boolean flag.
 */
using System;

namespace SyviRia.Lib.Xamarin.Bindings.FingerPrint
{
    public interface IFingerPrintSDK : IDisposable
    {
        string GetDeviceFingerPrintID(bool ambienteProducao);
    }
}
