using System.IO;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Oak;
using Robotics;
using W3C.Soap;
using Xunit;

public class Oak_DistServiceTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Front starts at distance 300 every time.
    /// </summary>
    private readonly OakSensor front = new OakSensor("/dev/usb/hiddev0", "Front") { Distance = 300 };

    public Oak_DistServiceTests()
    {
        // Attached is static and outlives each test, so it is cleared before Front is added.
        // Without this, sensors added by an earlier test would stay attached.
        OakSensor.Attached.Clear();
        OakSensor.Attached.Add(front);
    }

    /// <summary>
    /// With no path, the host falls back to the ServiceUri of the state's InitialStatePartner
    /// attribute, if it has one. It loads a file only if that file exists.
    /// </summary>
    private static Oak_DistOperations Start(string initialStatePath = null)
    {
        return (Oak_DistOperations)DssHost.CreateService(Contract.Identifier, initialStatePath);
    }

    /// <summary>
    /// Handlers run inside Post, so the answer is already on the response port when Take is called.
    /// </summary>
    private static object Answer(Oak_DistOperations port, dynamic operation)
    {
        port.Post(operation);
        return operation.ResponsePort.Take();
    }

    [Fact]
    public void ServiceStartedByContract_GetThenHttpGet_ReadTheSensor()
    {
        Oak_DistOperations port = Start();

        var first = Assert.IsType<Oak_DistState>(Answer(port, new Get()));
        // The first report after start has frame number 1 and the sensor's current distance.
        Assert.Equal((1f, 300f, "Front"), (first.FrameNumber, first.Distance, first.UserDeviceName));

        // Changing Distance between reads shows that each read goes to the sensor again: the
        // second read has frame 2 and distance 120.
        front.Distance = 120;
        var http = Assert.IsType<HttpResponseType>(Answer(port, new HttpGet()));
        var second = Assert.IsType<Oak_DistState>(http.Body);
        Assert.Equal((2f, 120f), (second.FrameNumber, second.Distance));
    }

    [Fact]
    public void InitialStateNamingTheSecondSensor_BindsThatOne()
    {
        // Back is added after Front, so only a lookup by name, not the first-attached fallback,
        // can bind Back.
        OakSensor.Attached.Add(new OakSensor("/dev/usb/hiddev1", "Back") { Distance = 900 });
        string path = Path.GetTempFileName();
        // XmlSerializer reads this text as the state type. Only UserDeviceName is set, and the
        // service uses it to pick the sensor at start.
        File.WriteAllText(path, "<Oak_DistState><UserDeviceName>Back</UserDeviceName></Oak_DistState>");

        var state = Assert.IsType<Oak_DistState>(Answer(Start(path), new Get()));

        Assert.Equal((900f, "Back"), (state.Distance, state.UserDeviceName));
        File.Delete(path);
    }

    [Fact]
    public void ReportMode_SetThenGet()
    {
        Oak_DistOperations port = Start();
        // A Set answers with the empty DefaultUpdateResponseType. The Get that follows reads the
        // same volatile memory.
        Assert.IsType<DefaultUpdateResponseType>(Answer(port, new SetReportMode { Body = new SetReportModeQuery { ReportMode = 1, VolatileMem = true } }));
        var answer = Assert.IsType<GetReportModeResponse>(Answer(port, new GetReportMode { Body = new GetReportModeQuery { VolatileMem = true } }));
        Assert.Equal(1, answer.ReportMode);
    }

    [Fact]
    public void LedMode_SetThenGet()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetLedMode { Body = new SetLedModeQuery { LedMode = 2, VolatileMem = true } });
        var answer = Assert.IsType<GetLedModeResponse>(Answer(port, new GetLedMode { Body = new GetLedModeQuery { VolatileMem = true } }));
        Assert.Equal(2, answer.LedMode);
    }

    [Fact]
    public void ReportRate_SetThenGet()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetReportRate { Body = new SetReportRateQuery { ReportRate = 10, VolatileMem = true } });
        var answer = Assert.IsType<GetReportRateResponse>(Answer(port, new GetReportRate { Body = new GetReportRateQuery { VolatileMem = true } }));
        Assert.Equal(10, answer.ReportRate);
    }

    [Fact]
    public void SampleRate_SetThenGet()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetSampleRate { Body = new SetSampleRateQuery { SampleRate = 20, VolatileMem = true } });
        var answer = Assert.IsType<GetSampleRateResponse>(Answer(port, new GetSampleRate { Body = new GetSampleRateQuery { VolatileMem = true } }));
        Assert.Equal(20, answer.SampleRate);
    }

    [Fact]
    public void UserDeviceName_SetThenGet()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetUserDeviceName { Body = new SetUserDeviceNameQuery { UserDeviceName = "Left", VolatileMem = true } });
        var answer = Assert.IsType<GetUserDeviceNameResponse>(Answer(port, new GetUserDeviceName { Body = new GetUserDeviceNameQuery { VolatileMem = true } }));
        Assert.Equal("Left", answer.UserDeviceName);
    }

    [Fact]
    public void UserChannelName_SetThenGet()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetUserChannelName { Body = new SetUserChannelNameQuery { Channel = 1, UserChannelName = "Range", VolatileMem = true } });
        var answer = Assert.IsType<GetUserChannelNameResponse>(Answer(port, new GetUserChannelName { Body = new GetUserChannelNameQuery { Channel = 1, VolatileMem = true } }));
        Assert.Equal("Range", answer.UserChannelName);
    }

    [Fact]
    public void VolatileAndFlashValues_StayApart()
    {
        Oak_DistOperations port = Start();
        Answer(port, new SetReportRate { Body = new SetReportRateQuery { ReportRate = 10, VolatileMem = true } });
        // VolatileMem false selects flash, so the two writes land in separate memories: 10 in
        // volatile memory and 50 in flash.
        Answer(port, new SetReportRate { Body = new SetReportRateQuery { ReportRate = 50, VolatileMem = false } });

        var inVolatile = Assert.IsType<GetReportRateResponse>(Answer(port, new GetReportRate { Body = new GetReportRateQuery { VolatileMem = true } }));
        var inFlash = Assert.IsType<GetReportRateResponse>(Answer(port, new GetReportRate { Body = new GetReportRateQuery { VolatileMem = false } }));
        Assert.Equal((10, 50), (inVolatile.ReportRate, inFlash.ReportRate));
    }

    [Fact]
    public void ChannelThatTheSensorLacks_AnswersAFault()
    {
        Oak_DistOperations port = Start();
        // The sensor has channels 0 and 1, so 2 and -1 are out of range. The thrown
        // ArgumentOutOfRangeException becomes a Fault whose reason starts with the operation name.
        var fault = Assert.IsType<Fault>(Answer(port, new SetUserChannelName { Body = new SetUserChannelNameQuery { Channel = 2, UserChannelName = "None" } }));
        Assert.Contains("SetUserChannelName failed", fault.Reason);
        Assert.IsType<Fault>(Answer(port, new GetUserChannelName { Body = new GetUserChannelNameQuery { Channel = -1 } }));
    }

    [Fact]
    public void NoSensorAttachedOrUnplugged_AnswersAFault()
    {
        // With no sensor attached, Get, HttpGet and a setting query all fault. GetSampleRate keeps
        // its default body, which reads flash.
        OakSensor.Attached.Clear();
        Oak_DistOperations none = Start();
        Assert.IsType<Fault>(Answer(none, new Get()));
        Assert.IsType<Fault>(Answer(none, new HttpGet()));
        Assert.IsType<Fault>(Answer(none, new GetSampleRate()));

        OakSensor.Attached.Add(front);
        // This service starts while Front is attached, and then Front is removed. Open requires
        // the sensor to still be in Attached, so GetLedMode faults even though Front was attached
        // at start.
        Oak_DistOperations unplugged = Start();
        OakSensor.Attached.Clear();
        Assert.IsType<Fault>(Answer(unplugged, new GetLedMode()));
    }
}
