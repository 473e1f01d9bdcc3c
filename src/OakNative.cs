/*
 * Carries DSS setting operations to the volatile memory or flash of an attached Oak sensor, and
 * reads its reports for the state. Oak_Initialize must run first: it snapshots the attached
 * sensors into the opened list. ReadReport and every Get/Set go through Open, which finds a sensor
 * by path only if it was opened and is still attached. Each Get/Set hands Run its response port, a
 * name for fault text, the memory flag and a lambda that reads or writes one setting. Run posts
 * the lambda's result, or a Fault when no sensor is found or the access throws
 * ArgumentOutOfRangeException.
 */
namespace Robotics
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Oak;

    /// Layer between the DSS operations and the Oak USB sensors
    public static class OakNative
    {
        /// <summary>
        /// Sensors opened by the last Oak_Initialize. Oak_Initialize and Open both lock this list
        /// itself.
        /// </summary>
        private static readonly List<OakSensor> opened = new List<OakSensor>();

        /// Opens the attached sensors for use
        public static void Oak_Initialize()
        {
            lock (opened)
            {
                // The list is cleared before AddRange, so a second call replaces the snapshot
                // instead of duplicating entries. Sensors attached after this call are not opened
                // until it runs again.
                opened.Clear();
                opened.AddRange(OakSensor.Attached);
            }
        }

        /// Path of the attached sensor with this user device name, or of the first one when the name is empty; "" when there is none
        public static string FindSensor(string userDeviceName)
        {
            // An empty or null name picks the first attached sensor. Otherwise the name is
            // compared with the volatile user device name, so a name set only in flash does not
            // match. For example, with Front and Back attached, "Back" gives Back's path. This
            // searches Attached, not the opened list.
            OakSensor sensor = OakSensor.Attached.Find(s => String.IsNullOrEmpty(userDeviceName) || s.Volatile.UserDeviceName == userDeviceName);
            return sensor == null ? "" : sensor.DevicePath;
        }

        /// Reads the next report of the sensor at devicePath, and its current user device name
        public static bool ReadReport(string devicePath, out int[] report, out string userDeviceName)
        {
            // When no opened, still attached sensor is at the path, report and name come back null
            // and the result is false. The caller tests the bool before using either value.
            OakSensor sensor = Open(devicePath);
            report = sensor?.ReadReport();
            userDeviceName = sensor?.Volatile.UserDeviceName;
            return sensor != null;
        }

        public static void SetReportMode(SetReportMode reportMode, string devicePath)
        {
            // Setters wrap the write in Update so that the lambda returns
            // DefaultUpdateResponseType. The lambda's return type fixes TResponse of Run, and it
            // must match the first type of the response port.
            Run(reportMode.ResponsePort, devicePath, "SetReportMode", reportMode.Body.VolatileMem, memory => Update(() => memory.ReportMode = reportMode.Body.ReportMode));
        }

        public static void GetReportMode(GetReportMode reportMode, string devicePath)
        {
            // Getters wrap the value read in the operation's response type. The memory passed in
            // is volatile memory when VolatileMem is true, and flash otherwise.
            Run(reportMode.ResponsePort, devicePath, "GetReportMode", reportMode.Body.VolatileMem, memory => new GetReportModeResponse(memory.ReportMode));
        }

        public static void SetLedMode(SetLedMode ledMode, string devicePath)
        {
            Run(ledMode.ResponsePort, devicePath, "SetLedMode", ledMode.Body.VolatileMem, memory => Update(() => memory.LedMode = ledMode.Body.LedMode));
        }

        public static void GetLedMode(GetLedMode ledMode, string devicePath)
        {
            Run(ledMode.ResponsePort, devicePath, "GetLedMode", ledMode.Body.VolatileMem, memory => new GetLedModeResponse(memory.LedMode));
        }

        public static void SetReportRate(SetReportRate reportRate, string devicePath)
        {
            Run(reportRate.ResponsePort, devicePath, "SetReportRate", reportRate.Body.VolatileMem, memory => Update(() => memory.ReportRate = reportRate.Body.ReportRate));
        }

        public static void GetReportRate(GetReportRate reportRate, string devicePath)
        {
            Run(reportRate.ResponsePort, devicePath, "GetReportRate", reportRate.Body.VolatileMem, memory => new GetReportRateResponse(memory.ReportRate));
        }

        public static void SetSampleRate(SetSampleRate sampleRate, string devicePath)
        {
            Run(sampleRate.ResponsePort, devicePath, "SetSampleRate", sampleRate.Body.VolatileMem, memory => Update(() => memory.SampleRate = sampleRate.Body.SampleRate));
        }

        public static void GetSampleRate(GetSampleRate sampleRate, string devicePath)
        {
            Run(sampleRate.ResponsePort, devicePath, "GetSampleRate", sampleRate.Body.VolatileMem, memory => new GetSampleRateResponse(memory.SampleRate));
        }

        public static void SetUserDeviceName(SetUserDeviceName userDeviceName, string devicePath)
        {
            Run(userDeviceName.ResponsePort, devicePath, "SetUserDeviceName", userDeviceName.Body.VolatileMem, memory => Update(() => memory.UserDeviceName = userDeviceName.Body.UserDeviceName));
        }

        public static void GetUserDeviceName(GetUserDeviceName userDeviceName, string devicePath)
        {
            Run(userDeviceName.ResponsePort, devicePath, "GetUserDeviceName", userDeviceName.Body.VolatileMem, memory => new GetUserDeviceNameResponse(memory.UserDeviceName));
        }

        public static void SetUserChannelName(SetUserChannelName userChannelName, string devicePath)
        {
            // The body is held in a local that the lambda captures. The channel is checked only
            // inside the memory access, and an out-of-range channel there becomes a Fault through
            // Run's catch.
            SetUserChannelNameQuery body = userChannelName.Body;
            Run(userChannelName.ResponsePort, devicePath, "SetUserChannelName", body.VolatileMem, memory => Update(() => memory.SetUserChannelName(body.Channel, body.UserChannelName)));
        }

        public static void GetUserChannelName(GetUserChannelName userChannelName, string devicePath)
        {
            GetUserChannelNameQuery body = userChannelName.Body;
            Run(userChannelName.ResponsePort, devicePath, "GetUserChannelName", body.VolatileMem, memory => new GetUserChannelNameResponse(memory.GetUserChannelName(body.Channel)));
        }

        /// <summary>
        /// Matches the path among the opened sensors and also requires the sensor to still be in
        /// Attached; it returns null if either check fails. For example, a sensor opened and then
        /// removed from Attached gives null, so every later operation on it faults.
        /// </summary>
        private static OakSensor Open(string devicePath)
        {
            lock (opened)
            {
                return opened.Find(s => s.DevicePath == devicePath && OakSensor.Attached.Contains(s));
            }
        }

        /// <summary>
        /// Runs the write and then returns an empty update response, so a setter can be a single
        /// expression lambda with a result.
        /// </summary>
        private static DefaultUpdateResponseType Update(Action write)
        {
            write();
            return new DefaultUpdateResponseType();
        }

        /// Posts what the volatile memory or flash of the sensor at devicePath answers, or a Fault when there is no opened sensor there or it refuses
        private static void Run<TResponse>(PortSet<TResponse, W3C.Soap.Fault> responsePort, string devicePath, string operation, bool volatileMem, Func<OakMemory, TResponse> access)
        {
            OakSensor sensor = Open(devicePath);
            // The reason is built first for the no-sensor case and is replaced only when the
            // access throws.
            string reason = operation + " failed: no opened Oak sensor at '" + devicePath + "'";
            if (sensor != null)
            {
                try
                {
                    // The return skips the Fault below, so a successful access posts only its
                    // result.
                    responsePort.Post(access(sensor.Memory(volatileMem)));
                    return;
                }
                catch (ArgumentOutOfRangeException e)
                {
                    reason = operation + " failed: " + e.Message;
                }
            }
            // For example, when no sensor is at /dev/usb/hiddev0, GetLedMode posts a Fault with
            // the reason "GetLedMode failed: no opened Oak sensor at '/dev/usb/hiddev0'".
            responsePort.Post(W3C.Soap.Fault.FromCodeSubcodeReason(W3C.Soap.FaultCodes.Receiver, DsspFaultCodes.OperationFailed, reason));
        }
    }
}
