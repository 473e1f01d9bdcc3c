/*
 * Defines the message bodies and operation types used to configure the sensor device over DSS.
 * Each setting comes as a pair. A Set operation is built on Update: its body carries the new value
 * and a VolatileMem flag, and its reply is DefaultUpdateResponseType or a Fault. A Get operation
 * is built on Query: its body carries VolatileMem, and its reply is a response class holding the
 * value read. The channel-name operations add a Channel index to both bodies, and the register
 * operations address single bytes. The Description and DisplayName attributes give tools text for
 * each type and field.
 */
namespace Robotics {
    using System.ComponentModel;

    
    /// <summary>
    /// Set Report Mode Request Type
    ///</summary>
    [System.ComponentModel.Description("Set report mode")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetReportModeQuery
    {
        /// <summary>
        /// The mode is a raw int; this type checks no range, so any int value reaches the handler
        /// unchanged.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("The new value for the report mode")]
        public int ReportMode;
        
        /// <summary>
        /// True asks for the setting to go to volatile memory; a sender that omits the field leaves
        /// it at the bool default false.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Set Report Mode Operation
    ///</summary>
    [Description("Set the report mode of the device")]
    [DisplayName("SetReportMode")]
    public class SetReportMode : Microsoft.Dss.ServiceModel.Dssp.Update< SetReportModeQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetReportModeRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get report mode")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetReportModeQuery
    {
        
        /// <summary>
        /// This chooses which copy of the report mode is read: true asks for the volatile one, and
        /// the default false does not.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get ReportMode Response Type
    ///</summary>
    [System.ComponentModel.Description("The report mode of the device")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetReportModeResponse
    {
        /// <summary>
        /// Holds the report mode read back from the device.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        public int ReportMode;
        
        /// <summary>
        /// Lets a handler build the reply in one step from the value it read.
        /// </summary>
        public GetReportModeResponse(int reportMode)
        {
            this.ReportMode = reportMode;
        }
        
        /// <summary>
        /// Parameterless form so that an empty response can be created before its field is filled;
        /// the mode starts at 0.
        /// </summary>
        public GetReportModeResponse()
        {
            this.ReportMode = 0;
        }
    }

    /// <summary>
    /// GetReportMode Operation
    ///</summary>
    [Description("Get the report mode of the device")]
    [DisplayName("GetReportMode")]
    public class GetReportMode : Microsoft.Dss.ServiceModel.Dssp.Query<GetReportModeQuery, Microsoft.Ccr.Core.PortSet<GetReportModeResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// Set Led Mode Request Type
    ///</summary>
    [System.ComponentModel.Description("Set LED mode")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetLedModeQuery
    {
        /// <summary>
        /// The LED mode is a plain int; this type defines no mapping from values to LED behaviour
        /// and checks no range.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("The new value for the LED mode")]
        public int LedMode;
        
        /// <summary>
        /// Same volatile-memory choice as for the report mode, defaulting to false when omitted.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Set Led Mode Operation
    ///</summary>
    [Description("Set the LED mode of the device")]
    [DisplayName("SetLedMode")]
    public class SetLedMode : Microsoft.Dss.ServiceModel.Dssp.Update< SetLedModeQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetLedModeRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get LED mode")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetLedModeQuery
    {
        
        /// <summary>
        /// True asks for the LED mode held in volatile memory.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get LedMode Response Type
    ///</summary>
    [System.ComponentModel.Description("The LED mode of the device")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetLedModeResponse
    {
        /// <summary>
        /// Holds the LED mode read back from the device.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        public int LedMode;
        
        /// <summary>
        /// Wraps the value a handler read into the reply.
        /// </summary>
        public GetLedModeResponse(int ledMode)
        {
            this.LedMode = ledMode;
        }
        
        /// <summary>
        /// Empty reply with the LED mode at 0.
        /// </summary>
        public GetLedModeResponse()
        {
            this.LedMode = 0;
        }
    }

    /// <summary>
    /// GetLedMode Operation
    ///</summary>
    [Description("Get the LED mode of the device")]
    [DisplayName("GetLedMode")]
    public class GetLedMode : Microsoft.Dss.ServiceModel.Dssp.Query<GetLedModeQuery, Microsoft.Ccr.Core.PortSet<GetLedModeResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// Set Report Rate Request Type
    ///</summary>
    [System.ComponentModel.Description("Set report rate")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetReportRateQuery
    {
        /// <summary>
        /// The report rate is an int whose units are not fixed by this type; no lower or upper
        /// bound is enforced here.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("The new value for the report rate")]
        public int ReportRate;
        
        /// <summary>
        /// Set true to keep the new report rate in volatile memory only, as the Description states.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    
    /// <summary>
    /// Set Report Rate Operation
    ///</summary>
    [Description("Set the report rate of the device")]
    [DisplayName("SetReportRate")]
    public class SetReportRate : Microsoft.Dss.ServiceModel.Dssp.Update< SetReportRateQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetReportRateRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get Report rate")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetReportRateQuery
    {
        
        /// <summary>
        /// Picks the volatile copy of the report rate when true.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get ReportRate Response Type
    ///</summary>
    [System.ComponentModel.Description("The report rate of the device")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetReportRateResponse
    {
        /// <summary>
        /// Holds the report rate read back from the device.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        public int ReportRate;
        
        /// <summary>
        /// Builds the reply from the rate a handler read.
        /// </summary>
        public GetReportRateResponse(int reportRate)
        {
            this.ReportRate = reportRate;
        }
        
        /// <summary>
        /// Default reply with the rate at 0, which is indistinguishable from a real reading of 0.
        /// </summary>
        public GetReportRateResponse()
        {
            this.ReportRate = 0;
        }
    }

    /// <summary>
    /// GetReportRate Operation
    ///</summary>
    [Description("Get the report rate of the device")]
    [DisplayName("GetReportRate")]
    public class GetReportRate : Microsoft.Dss.ServiceModel.Dssp.Query<GetReportRateQuery, Microsoft.Ccr.Core.PortSet<GetReportRateResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// Set Sample Rate Request Type
    ///</summary>
    [System.ComponentModel.Description("Set Sample rate")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetSampleRateQuery
    {
        /// <summary>
        /// The requested sample rate as an int; as with the other rates, this type checks no range.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("The sample rate of the device")]
        public int SampleRate;
        
        /// <summary>
        /// Same volatile-memory flag as the other Set bodies.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Set Sample Rate Operation
    ///</summary>
    [Description("Set the sample rate of the device")]
    [DisplayName("SetSampleRate")]
    public class SetSampleRate : Microsoft.Dss.ServiceModel.Dssp.Update< SetSampleRateQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetSampleRateRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get Sample rate")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetSampleRateQuery
    {
        
        /// <summary>
        /// True reads the sample rate from volatile memory.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get SampleRate Response Type
    ///</summary>
    [System.ComponentModel.Description("The sample rate of the device")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetSampleRateResponse
    {
        /// <summary>
        /// Holds the sample rate read back from the device.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        public int SampleRate;
        
        /// <summary>
        /// Fills the reply with the rate a handler read.
        /// </summary>
        public GetSampleRateResponse(int sampleRate)
        {
            this.SampleRate = sampleRate;
        }
        
        /// <summary>
        /// The sample rate starts at 0 in an empty reply.
        /// </summary>
        public GetSampleRateResponse()
        {
            this.SampleRate = 0;
        }
    }

    /// <summary>
    /// GetSampleRate Operation
    ///</summary>
    [Description("Get the sampling rate of the device")]
    [DisplayName("GetSampleRate")]
    public class GetSampleRate : Microsoft.Dss.ServiceModel.Dssp.Query<GetSampleRateQuery, Microsoft.Ccr.Core.PortSet<GetSampleRateResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// SetUserDeviceNameRequest Type
    ///</summary>
    [System.ComponentModel.Description("Set User Device Name")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetUserDeviceNameQuery
    {
        /// <summary>
        /// Has no initializer, so a sender that leaves it out delivers null rather than an empty
        /// string.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The user device name")]
        public string UserDeviceName;
        
        /// <summary>
        /// Chooses volatile storage for the new name when true.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// SetUserDeviceName Operation
    ///</summary>
    [Description("Set the user device name")]
    [DisplayName("SetUserDeviceName")]
    public class SetUserDeviceName : Microsoft.Dss.ServiceModel.Dssp.Update< SetUserDeviceNameQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetUserDeviceNameRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get User Device Name")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetUserDeviceNameQuery
    {
        
        /// <summary>
        /// True reads the name kept in volatile memory.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get UserDeviceName Response Type
    ///</summary>
    [System.ComponentModel.Description("The user name of the device")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetUserDeviceNameResponse
    {
        /// <summary>
        /// Starts as an empty string, so a reply made with the parameterless constructor carries ""
        /// rather than null.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The user name of the device")]
        public string UserDeviceName = "";
        
        public GetUserDeviceNameResponse()
        {
        }
        /// <summary>
        /// A null argument replaces the empty default with null.
        /// </summary>
        public GetUserDeviceNameResponse(string userDeviceName)
        {
            this.UserDeviceName = userDeviceName;
        }
    }

    /// <summary>
    /// GetUserDeviceName Operation
    ///</summary>
    [Description("Get the user device name")]
    [DisplayName("GetUserDeviceName")]
    public class GetUserDeviceName : Microsoft.Dss.ServiceModel.Dssp.Query<GetUserDeviceNameQuery, Microsoft.Ccr.Core.PortSet<GetUserDeviceNameResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// SetUserChannelNameRequest Type
    ///</summary>
    [System.ComponentModel.Description("Set User Channel Name")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetUserChannelNameQuery
    {
        /// <summary>
        /// The channel index is a plain int; this type checks no bounds, so a negative or
        /// out-of-range index reaches the handler as given.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The index of the channel")]
        public int Channel;
        
        /// <summary>
        /// The new channel name; like UserDeviceName in the set body, it is null when omitted.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The user device name")]
        public string UserChannelName;
        
        /// <summary>
        /// Chooses volatile storage for the channel name when true.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// SetUserChannelName Operation
    ///</summary>
    [Description("Set the user-set name of a channel")]
    [DisplayName("SetUserChannelName")]
    public class SetUserChannelName : Microsoft.Dss.ServiceModel.Dssp.Update< SetUserChannelNameQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetUserChannelNameRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get User Channel Name")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetUserChannelNameQuery
    {
        /// <summary>
        /// Index of the channel whose name is read; like the set body, it is unchecked and defaults
        /// to 0 when omitted.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The index of the channel")]
        public int Channel;
        
        /// <summary>
        /// True reads the channel name from volatile memory.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [System.ComponentModel.Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem;
    }

    /// <summary>
    /// Get UserChannelName Response Type
    ///</summary>
    [System.ComponentModel.Description("The user name of the channel")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetUserChannelNameResponse
    {
        /// <summary>
        /// Empty by default, so an unfilled reply carries "" instead of null.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The user name of the channel")]
        public string UserChannelName = "";
        
        public GetUserChannelNameResponse()
        {
        }
        /// <summary>
        /// Passing null here leaves the reply's name null.
        /// </summary>
        public GetUserChannelNameResponse(string userChannelName)
        {
            this.UserChannelName = userChannelName;
        }
    }

    /// <summary>
    /// GetUserChannelName Operation
    ///</summary>
    [Description("Get the user name channel")]
    [DisplayName("GetUserChannelName")]
    public class GetUserChannelName : Microsoft.Dss.ServiceModel.Dssp.Query<GetUserChannelNameQuery, Microsoft.Ccr.Core.PortSet<GetUserChannelNameResponse, W3C.Soap.Fault>>
    {
    }

    /// <summary>
    /// SetRegisterValueRequest Type
    ///</summary>
    [System.ComponentModel.Description("Set a register address value")]
    
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class SetRegisterValueQuery
    {
        /// <summary>
        /// The address is a byte, so only registers 0 through 255 can be named.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The address to write to")]
        public byte Address;
        
        /// <summary>
        /// One byte of data, 0 to 255, to store at Address.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The value to write")]
        public byte Value;
    }

    /// <summary>
    /// SetRegisterValue Operation
    ///</summary>
    [Description("Set a register value")]
    [DisplayName("SetRegisterValue")]
    public class SetRegisterValue : Microsoft.Dss.ServiceModel.Dssp.Update< SetRegisterValueQuery, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> >
    {
    }

    /// <summary>
    /// GetRegisterValueRequest Type
    ///</summary>
    [System.ComponentModel.Description("Get the value of a register")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetRegisterValueQuery
    {
        /// <summary>
        /// Register to read, limited by its type to 0 through 255.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The address to read from")]
        public byte Address;
    }

    /// <summary>
    /// Get RegisterValue Response Type
    ///</summary>
    [System.ComponentModel.Description("The read register value")]
    [Microsoft.Dss.Core.Attributes.DataContract]
    public class GetRegisterValueResponse
    {
        /// <summary>
        /// The byte read from the register.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        [Description("The read register value")]
        public byte Value;
        
        /// <summary>
        /// An empty reply reports 0, the same as a register that actually holds 0.
        /// </summary>
        public GetRegisterValueResponse()
        {
            this.Value = 0;
        }
        /// <summary>
        /// Builds the reply from the byte a handler read.
        /// </summary>
        public GetRegisterValueResponse(byte value)
        {
            this.Value = value;
        }
    }

    /// <summary>
    /// GetRegisterValue Operation
    ///</summary>
    [Description("Get a register value")]
    [DisplayName("GetRegisterValue")]
    public class GetRegisterValue : Microsoft.Dss.ServiceModel.Dssp.Query<GetRegisterValueQuery, Microsoft.Ccr.Core.PortSet<GetRegisterValueResponse, W3C.Soap.Fault>>
    {
    }

}
