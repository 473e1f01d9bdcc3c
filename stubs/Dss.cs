// Stand-in for the DSS/CCR runtime of Microsoft Robotics Developer Studio, which no registry serves.
// It holds only what the Oak distance service and its host call: the attributes, the ports, the
// operation types, the Fault, the service base class and a host that creates a service by contract.
// Handlers run at once on the posting thread; the real runtime queues them on its dispatcher.
namespace Microsoft.Dss.Core.Attributes
{
    using System;

    public class DataContractAttribute : Attribute { }

    public class DataMemberAttribute : Attribute { }

    public class ContractAttribute : Attribute
    {
        public ContractAttribute(string identifier) { Identifier = identifier; }
        public string Identifier { get; }
    }

    public class DssServiceDescriptionAttribute : Attribute
    {
        public DssServiceDescriptionAttribute(string url) { }
    }

    public class ServicePortAttribute : Attribute
    {
        public ServicePortAttribute() { }
        public ServicePortAttribute(string path) { }
        public bool AllowMultipleInstances { get; set; }
    }

    public class ServiceStateAttribute : Attribute { }

    public class InitialStatePartnerAttribute : Attribute
    {
        public bool Optional { get; set; }
        public string ServiceUri { get; set; }
    }

    public enum ServiceHandlerBehavior { Concurrent }

    public class ServiceHandlerAttribute : Attribute
    {
        /// <summary>
        /// The behavior is dropped here, so Concurrent has no effect. In DSS it places the handler
        /// in the concurrent group of the service's interleave.
        /// </summary>
        public ServiceHandlerAttribute(ServiceHandlerBehavior behavior) { }
    }
}

namespace Microsoft.Ccr.Core
{
    using System;
    using System.Collections.Generic;

    /// A set of ports: what is posted goes to the receiver that the service attached, else it is kept for the caller to take.
    public class PortSet
    {
        private readonly Queue<object> _items = new Queue<object>();
        internal Func<object, bool> Receiver;

        protected void PostItem(object item)
        {
            if (Receiver == null || !Receiver(item))
            {
                lock (_items) _items.Enqueue(item);
            }
        }

        /// Takes the oldest item kept, or null when there is none.
        public object Take()
        {
            lock (_items) return _items.Count == 0 ? null : _items.Dequeue();
        }
    }

    public class PortSet<T0, T1> : PortSet
    {
        public void Post(T0 item) => PostItem(item);
        public void Post(T1 item) => PostItem(item);
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> : PortSet
    {
        public void Post(T0 item) => PostItem(item);
        public void Post(T1 item) => PostItem(item);
        public void Post(T2 item) => PostItem(item);
        public void Post(T3 item) => PostItem(item);
        public void Post(T4 item) => PostItem(item);
        public void Post(T5 item) => PostItem(item);
        public void Post(T6 item) => PostItem(item);
        public void Post(T7 item) => PostItem(item);
        public void Post(T8 item) => PostItem(item);
        public void Post(T9 item) => PostItem(item);
        public void Post(T10 item) => PostItem(item);
        public void Post(T11 item) => PostItem(item);
        public void Post(T12 item) => PostItem(item);
        public void Post(T13 item) => PostItem(item);
        public void Post(T14 item) => PostItem(item);
        public void Post(T15 item) => PostItem(item);
    }
}

namespace W3C.Soap
{
    public enum FaultCodes { Receiver }

    public class Fault
    {
        public string Reason { get; private set; }

        /// <summary>
        /// The code and subcode are dropped, so this Fault carries only its Reason. The DSS Fault
        /// keeps the code and subcode in its Code.
        /// </summary>
        public static Fault FromCodeSubcodeReason(FaultCodes code, string subcode, string reason)
        {
            return new Fault { Reason = reason };
        }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    public class DsspOperation<TBody, TResponse> where TBody : new() where TResponse : new()
    {
        public TBody Body { get; set; } = new TBody();
        public TResponse ResponsePort { get; set; } = new TResponse();
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TBody : new() where TResponse : new()
    {
        public Get() { }

        public Get(TBody body) { Body = body; }

        public Get(TBody body, TResponse responsePort) { Body = body; ResponsePort = responsePort; }
    }

    public class Update<TBody, TResponse> : DsspOperation<TBody, TResponse> where TBody : new() where TResponse : new() { }

    public class Query<TBody, TResponse> : DsspOperation<TBody, TResponse> where TBody : new() where TResponse : new() { }

    public class GetRequestType { }

    public class DefaultUpdateResponseType { }

    public class DsspDefaultLookup { }

    public class DsspDefaultDrop { }

    public class DsspServiceCreationPort { }

    public static class DsspFaultCodes
    {
        public const string OperationFailed = "OperationFailed";
    }
}

namespace Microsoft.Dss.Core.DsspHttp
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;

    public class HttpResponseType
    {
        public HttpResponseType(object body) { Body = body; }
        public object Body { get; }
    }

    public class HttpGet : Get<GetRequestType, PortSet<HttpResponseType, W3C.Soap.Fault>> { }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    using System.Linq;
    using System.Reflection;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;

    public class DsspServiceBase
    {
        public DsspServiceBase(DsspServiceCreationPort creationPort) { }

        internal static FieldInfo Field<TAttribute>(System.Type type) where TAttribute : System.Attribute
        {
            return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(f => f.IsDefined(typeof(TAttribute)));
        }

        internal void Activate() => Start();

        /// Attaches the service's handlers to its main port: each runs the operations of its parameter's type.
        protected virtual void Start()
        {
            var handlers = GetType().GetMethods().Where(m => m.IsDefined(typeof(ServiceHandlerAttribute)))
                .ToDictionary(m => m.GetParameters()[0].ParameterType);
            var port = (PortSet)Field<ServicePortAttribute>(GetType()).GetValue(this);
            port.Receiver = operation =>
            {
                if (!handlers.TryGetValue(operation.GetType(), out MethodInfo handler)) return false;
                handler.Invoke(this, new[] { operation });
                return true;
            };
        }
    }
}

namespace Microsoft.Dss.Hosting
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;

    /// The host's part: creates a service of a loaded assembly by its contract and hands back its main port.
    public static class DssHost
    {
        public static PortSet CreateService(string contract, string initialStatePath = null)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<ContractAttribute>()?.Identifier == contract)
                ?? throw new ArgumentException("No loaded service has the contract " + contract);
            var service = (DsspServiceBase)Activator.CreateInstance(type, new DsspServiceCreationPort());
            FieldInfo state = DsspServiceBase.Field<ServiceStateAttribute>(type);
            string path = initialStatePath ?? state.GetCustomAttribute<InitialStatePartnerAttribute>()?.ServiceUri;
            if (path != null && File.Exists(path))
            {
                using (FileStream file = File.OpenRead(path))
                {
                    state.SetValue(service, new XmlSerializer(state.FieldType).Deserialize(file));
                }
            }
            service.Activate();
            return (PortSet)DsspServiceBase.Field<ServicePortAttribute>(type).GetValue(service);
        }
    }
}
