// Stand-in for the Lanbemex Oak Distance USB sensor and its USB driver, a device that can't be attached here.
// The example or a test attaches sensors to Attached and sets what stands in front of each (Distance).
namespace Oak
{
    using System;
    using System.Collections.Generic;

    /// The settings of a sensor held in one memory: volatile memory or flash.
    public class OakMemory
    {
        public int ReportMode;
        public int LedMode;
        public int ReportRate;
        public int SampleRate;
        public string UserDeviceName = "";
        private readonly string[] _userChannelNames = { "", "" };

        public string GetUserChannelName(int channel) => _userChannelNames[OakSensor.Check(channel)];

        public void SetUserChannelName(int channel, string name) => _userChannelNames[OakSensor.Check(channel)] = name;
    }

    /// An Oak distance sensor: channel 0 is the frame number, channel 1 the distance.
    public class OakSensor
    {
        public const int Channels = 2;

        /// The sensors that the driver sees attached.
        public static readonly List<OakSensor> Attached = new List<OakSensor>();

        private int _frameNumber;

        public OakSensor(string devicePath, string userDeviceName)
        {
            DevicePath = devicePath;
            Volatile.UserDeviceName = Flash.UserDeviceName = userDeviceName;
        }

        public string DevicePath { get; }

        /// The distance to what stands in front of the sensor.
        public int Distance { get; set; }

        public OakMemory Volatile { get; } = new OakMemory();

        public OakMemory Flash { get; } = new OakMemory();

        public OakMemory Memory(bool volatileMem) => volatileMem ? Volatile : Flash;

        /// Reads the next report: one value per channel.
        public int[] ReadReport() => new[] { ++_frameNumber, Distance };

        internal static int Check(int channel)
        {
            if (channel < 0 || channel >= Channels)
            {
                throw new ArgumentOutOfRangeException(nameof(channel), channel, "The sensor has no such channel");
            }
            return channel;
        }
    }
}
