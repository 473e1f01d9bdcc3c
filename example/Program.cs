// Starts the Oak distance service under the stand-in DSS host with one simulated sensor,
// at the distance given on the command line, and prints what each operation answers.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Hosting;
using Oak;
using Robotics;

// The first command-line argument must be an integer. It becomes the distance that every report of
// this one sensor gives, and the sensor's user device name starts as Oak. The sensor is attached
// before the service is created so that the service can find it.
OakSensor.Attached.Add(new OakSensor("/dev/usb/hiddev0", "Oak") { Distance = int.Parse(args[0]) });
// Looks the service up by its contract among the loaded assemblies and starts it with no
// initial-state path. The cast holds because CreateService hands back the service's main port.
var port = (Oak_DistOperations)DssHost.CreateService(Contract.Identifier);

// Each operation is answered before Post returns, and the operations run in this order. So each
// Get that follows a Set reads the value just written to volatile memory.
Post(new Get());
Post(new HttpGet());
Post(new SetReportMode { Body = new SetReportModeQuery { ReportMode = 1, VolatileMem = true } });
Post(new GetReportMode { Body = new GetReportModeQuery { VolatileMem = true } });
Post(new SetLedMode { Body = new SetLedModeQuery { LedMode = 2, VolatileMem = true } });
Post(new GetLedMode { Body = new GetLedModeQuery { VolatileMem = true } });
Post(new SetReportRate { Body = new SetReportRateQuery { ReportRate = 10, VolatileMem = true } });
Post(new GetReportRate { Body = new GetReportRateQuery { VolatileMem = true } });
Post(new SetSampleRate { Body = new SetSampleRateQuery { SampleRate = 20, VolatileMem = true } });
Post(new GetSampleRate { Body = new GetSampleRateQuery { VolatileMem = true } });
Post(new SetUserDeviceName { Body = new SetUserDeviceNameQuery { UserDeviceName = "Front", VolatileMem = true } });
Post(new GetUserDeviceName { Body = new GetUserDeviceNameQuery { VolatileMem = true } });
Post(new SetUserChannelName { Body = new SetUserChannelNameQuery { Channel = 1, UserChannelName = "Range", VolatileMem = true } });
Post(new GetUserChannelName { Body = new GetUserChannelNameQuery { Channel = 1, VolatileMem = true } });

// dynamic lets one helper take every operation type. Post binds at run time to the port overload
// for that type, and ResponsePort is whichever PortSet the operation carries.
void Post(dynamic operation)
{
    port.Post(operation);
    // Takes the oldest item the handler posted, either a response or a Fault. It is null when
    // nothing was posted.
    object answer = operation.ResponsePort.Take();
    // An HttpGet answers with a wrapper, so its body is unwrapped to print the state inside it.
    if (answer is HttpResponseType http)
    {
        answer = http.Body;
    }
    // Prints either the Fault's reason or the answer's type followed by each DataMember field or
    // property. For example, it prints "GetReportMode: GetReportModeResponse ReportMode=1".
    Console.WriteLine(operation.GetType().Name + ": " + (answer is W3C.Soap.Fault fault ? "Fault: " + fault.Reason : answer.GetType().Name + " "
        + string.Join(", ", answer.GetType().GetMembers().Where(m => m.IsDefined(typeof(DataMemberAttribute)))
            .Select(m => m.Name + "=" + (m is FieldInfo f ? f.GetValue(answer) : ((PropertyInfo)m).GetValue(answer))))));
}
