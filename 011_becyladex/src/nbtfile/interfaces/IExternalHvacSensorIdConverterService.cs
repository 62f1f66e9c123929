/*
 * A repository exposes the list of converters and a service picks one by driver name. Each
 * converter checks an external sensor id string, reads or writes it on a TTSensor, and derives the
 * next id from a last sensor.
 */
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IExternalHvacSensorIdConverterRepository
    {
        List<IExternalHvacSensorIdConverter> ExternalHvacSensorIdConverters { get; }
    }

    public interface IExternalHvacSensorIdConverterService
    {
        IExternalHvacSensorIdConverter GetExternalHvacSensorIdConverter(string driverName);
    }

    public interface IExternalHvacSensorIdConverter
    {
        bool IsSensorIdValid(string externalSensorId);
        string GetExternalSensorId(TTSensor sensor);
        string GetNextSensorId(TTSensor lastSensor);
        void SetExternalSensorId(string externalSensorId, TTSensor sensor);
    }
}
