/*
 * Exposes a distance sensor as a DSS service: Oak_DistService owns one Oak_DistState and a main
 * port, Oak_DistOperations, and each message type posted to that port is routed to the handler
 * that takes it. Start prepares the state through initialize, then calls OakNative.Oak_Initialize,
 * and only then calls base.Start. Get and HttpGet ask the state to update and reply with either
 * the state or a Fault. Every other operation is handed, together with the state's devicePath_,
 * straight to a matching OakNative method, which receives the whole message including its response
 * port.
 */
namespace Robotics
{
    
    /// Service Contract
    public sealed class Contract
    {
        /// <summary>
        /// The Contract attribute on Oak_DistService points at this identifier, so changing the
        /// string changes the contract name that other services use to find this one.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMember]
        public const string Identifier = @"http://schemas.lanbemex.com/2008/12/oak_dist.html";
    }
    
    
    /// State Type
    [Microsoft.Dss.Core.Attributes.DataContract()]
    public partial class Oak_DistState
    {
        /// <summary>
        /// Device path used by each forwarding handler in Oak_DistService when calling OakNative;
        /// unlike the three values below, it has no DataMember-marked property and is read by the
        /// service directly as a public field.
        /// </summary>
        public  string devicePath_;
        
        /// <summary>
        /// Backing field for UserDeviceName; the constructor sets it to empty before initialize
        /// runs.
        /// </summary>
        public  string userDeviceName;
        
        /// <summary>
        /// Backing field for FrameNumber; it stays at the float default 0 until something assigns
        /// it.
        /// </summary>
        public float frameNumber;
        
        /// <summary>
        /// Backing field for Distance, the reading Get callers receive; it also starts at 0.
        /// </summary>
        public float distance;
        
        /// <summary>
        /// Both strings are set to empty before initialize is called, so initialize never sees them
        /// null; the two floats keep their default 0.
        /// </summary>
        public Oak_DistState() 
        {
            this.devicePath_ = "";
            this.userDeviceName = "";
            this.initialize();
        }
        
        /// FrameNumber Property
        [Microsoft.Dss.Core.Attributes.DataMember()]
        public float FrameNumber
        {
            // Plain pass-through to frameNumber; the DataMember attribute sits on this property
            // rather than on the field.
            get
            {
                return frameNumber;
            }
            set
            {
                this.frameNumber = value;
            }
        }
        
        /// Distance Property
        [Microsoft.Dss.Core.Attributes.DataMember()]
        public float Distance
        {
            // Callers see the distance that is current after update has run in GetHandler or
            // HttpGetHandler.
            get
            {
                return distance;
            }
            set
            {
                this.distance = value;
            }
        }
        
        /// UserDeviceName Property
        [Microsoft.Dss.Core.Attributes.DataMember()]
        public string UserDeviceName
        {
            get
            {
                return userDeviceName;
            }
            // The setter only changes the field; it does not write the name to the device, which
            // SetUserDeviceName does through OakNative.
            set
            {
                this.userDeviceName = value;
            }
        }
    }
    
    
    /// Operation Get
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<Microsoft.Dss.ServiceModel.Dssp.GetRequestType, Microsoft.Ccr.Core.PortSet<Oak_DistState, W3C.Soap.Fault>>
    {
        
        /// <summary>
        /// The caller supplies its own response port, and GetHandler posts either the Oak_DistState
        /// or a Fault to it.
        /// </summary>
        public Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType body, Microsoft.Ccr.Core.PortSet<Oak_DistState, W3C.Soap.Fault> responsePort)
        :
                base(body, responsePort)
        {
        }
        
        public Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType body)
        :
                base(body)
        {
        }
        
        public Get()
        {
        }
    }
    
    /// Main Port Partner
    [Microsoft.Dss.Core.Attributes.ServicePort()]
    [System.Reflection.DefaultMember("Item")]
    public class Oak_DistOperations : Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DsspDefaultLookup, Microsoft.Dss.ServiceModel.Dssp.DsspDefaultDrop, Get, Microsoft.Dss.Core.DsspHttp.HttpGet, SetReportMode, GetReportMode, SetLedMode, GetLedMode, GetReportRate, SetReportRate, SetSampleRate, GetSampleRate, SetUserDeviceName, GetUserDeviceName, SetUserChannelName, GetUserChannelName>
    {
        
        /// <summary>
        /// DSS routes a message posted here to the handler whose parameter has its type;
        /// DsspDefaultLookup and DsspDefaultDrop have no handler in this class and fall to
        /// DsspServiceBase.
        /// </summary>
        public Oak_DistOperations()
        {
        }
    }
    
    
    /// Service Type
    [System.ComponentModel.DisplayName("Lanbemex Oak Distance")]
    [System.ComponentModel.Description("Provides access to the Lanbemex Oak Distance sensor device")]
    [Microsoft.Dss.Core.Attributes.Contract(Contract.Identifier)]
    [Microsoft.Dss.Core.Attributes.DssServiceDescription(@"http://www.lanbemex.com/En/Products/Oak_USB_Sensors")]
    class Oak_DistService : Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase
    {
        
        /// <summary>
        /// Marked as an optional initial-state partner: when the store file is found, DSS puts the
        /// loaded state here; otherwise this default instance is kept. Start runs whichever
        /// instance ends up here through initialize.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.ServiceState()]
        [Microsoft.Dss.Core.Attributes.InitialStatePartner(Optional = true, ServiceUri = "store/Oak_Dist.xml")]
        private Oak_DistState _state = new Oak_DistState();
        
        /// <summary>
        /// AllowMultipleInstances lets several copies of the service run, each with its own port
        /// and its own _state, and so its own devicePath_.
        /// </summary>
        [Microsoft.Dss.Core.Attributes.ServicePort("/Oak_Dist", AllowMultipleInstances=true)]
        private Oak_DistOperations _mainPort = new Oak_DistOperations();
        
        public Oak_DistService(Microsoft.Dss.ServiceModel.Dssp.DsspServiceCreationPort creationPort)
        :
                base(creationPort)
        {
        }
        
        /// Service Start
        protected override void Start()
        {
            // If the state is null, a new one is made, and its constructor calls initialize. An
            // existing instance, whether the default or a loaded one, gets an explicit initialize
            // call instead.
            if (this._state == null)
            {
                this._state = new Oak_DistState();
            }
            else
            {
                this._state.initialize();
            }
            // Native setup runs after the state is ready and before base.Start starts dispatching
            // messages, so no handler reaches OakNative before Oak_Initialize has run.
            OakNative.Oak_Initialize();
            base.Start();
        }
        
        /// Get Handler
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetHandler(Get get)
        {
            // If update returns false, the caller gets a Fault with the Receiver code and the
            // OperationFailed subcode instead of the state.
            if (!this._state.update())
            {
                W3C.Soap.Fault failure = W3C.Soap.Fault.FromCodeSubcodeReason(W3C.Soap.FaultCodes.Receiver, Microsoft.Dss.ServiceModel.Dssp.DsspFaultCodes.OperationFailed, "GetHandler failed");
                get.ResponsePort.Post(failure);
            }
            else
            {
                // This posts the _state instance itself; this handler makes no copy of it.
                get.ResponsePort.Post(this._state);
            }
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void HttpGetHandler(Microsoft.Dss.Core.DsspHttp.HttpGet httpGet)
        {
            // This is the same update check as in GetHandler, with its own reason text so the two
            // failures can be told apart.
            if (!this._state.update())
            {
                W3C.Soap.Fault failure = W3C.Soap.Fault.FromCodeSubcodeReason(W3C.Soap.FaultCodes.Receiver, Microsoft.Dss.ServiceModel.Dssp.DsspFaultCodes.OperationFailed, "HttpGetHandler failed");
                httpGet.ResponsePort.Post(failure);
            }
            else
            {
                // HttpResponseType wraps the state so that DSS can answer a plain HTTP GET on the
                // service with it.
                httpGet.ResponsePort.Post(new Microsoft.Dss.Core.DsspHttp.HttpResponseType(this._state));
            }
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetReportModeHandler(SetReportMode reportMode)
        {
            // Like every handler after it, this one passes the whole message and devicePath_ to
            // OakNative and posts nothing itself, so any reply on the message's response port has
            // to come from OakNative.
            OakNative.SetReportMode(reportMode, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetReportModeHandler(GetReportMode reportMode)
        {
            // Query handlers rely on OakNative both to read the device and to post the matching
            // response type.
            OakNative.GetReportMode(reportMode, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetLedModeHandler(SetLedMode ledMode)
        {
            OakNative.SetLedMode(ledMode, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetLedModeHandler(GetLedMode ledMode)
        {
            OakNative.GetLedMode(ledMode, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetReportRateHandler(SetReportRate reportRate)
        {
            OakNative.SetReportRate(reportRate, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetReportRateHandler(GetReportRate reportRate)
        {
            OakNative.GetReportRate(reportRate, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetSampleRateHandler(SetSampleRate sampleRate)
        {
            OakNative.SetSampleRate(sampleRate, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetSampleRateHandler(GetSampleRate sampleRate)
        {
            OakNative.GetSampleRate(sampleRate, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetUserDeviceNameHandler(SetUserDeviceName userDeviceName)
        {
            // Only the device is addressed here; this handler does not touch
            // _state.userDeviceName.
            OakNative.SetUserDeviceName(userDeviceName, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetUserDeviceNameHandler(GetUserDeviceName userDeviceName)
        {
            OakNative.GetUserDeviceName(userDeviceName, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void SetUserChannelNameHandler(SetUserChannelName userChannelName)
        {
            // The channel index and the name travel in the message body; no channel data is kept
            // in _state.
            OakNative.SetUserChannelName(userChannelName, this._state.devicePath_);
        }
        
        [Microsoft.Dss.Core.Attributes.ServiceHandler(Microsoft.Dss.Core.Attributes.ServiceHandlerBehavior.Concurrent)]
        public void GetUserChannelNameHandler(GetUserChannelName userChannelName)
        {
            OakNative.GetUserChannelName(userChannelName, this._state.devicePath_);
        }
    }
}
