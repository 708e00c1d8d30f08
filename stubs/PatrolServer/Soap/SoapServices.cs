// Part of the replacement for the module's server: answers SOAP 1.1 as BasicHttpBinding sends it.
// Each service is a contract interface of the module (IPatrolService, IEventService ...) served by
// handler objects whose public methods are named after the operations: the in-parameters of the
// operation's Begin method, then the out-parameters of its End method, returning what End returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.AspNetCore.Http;

namespace PatrolServer.Soap
{
    /// <summary>
    /// Maps each .svc file name to a contract and to the handler methods registered for it, then
    /// answers POSTed SOAP 1.1 requests by reflection. Add pairs every public handler method with
    /// the contract's Begin and End methods of the same name. From Begin it keeps the
    /// in-parameters, minus the last two (the asynchronous pattern's callback and state); from End
    /// it keeps the out-parameters. Handle picks the operation from the SOAPAction header and reads
    /// its arguments from the body with DataContractSerializer. It then invokes the handler and
    /// writes the return value and the out-values into an XResponse element, or a fault when a step
    /// fails.
    /// </summary>
    public class SoapServices
    {
        const string Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";

        class Operation
        {
            public string Name;
            public ParameterInfo[] Inputs;
            public ParameterInfo[] Outputs;
            public Type Result;
            public object Handler;
            public MethodInfo Method;
        }

        class Service
        {
            public Type Contract;
            public Dictionary<string, Operation> Operations = new Dictionary<string, Operation>();
        }

        readonly Dictionary<string, Service> services = new Dictionary<string, Service>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Serves contract at every path ending in "/" + file (e.g. "PatrolService.svc") with the
        /// operations that the handlers implement. A handler method that matches no operation of
        /// the contract, or whose signature differs from it, stops the start.
        /// </summary>
        public void Add(string file, Type contract, params object[] handlers)
        {
            Service service;
            if (!services.TryGetValue(file, out service))
            {
                service = new Service { Contract = contract };
                services.Add(file, service);
            }
            foreach (object handler in handlers)
            {
                foreach (MethodInfo method in handler.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    MethodInfo begin = contract.GetMethod("Begin" + method.Name);
                    MethodInfo end = contract.GetMethod("End" + method.Name);
                    if (begin == null || end == null)
                        throw new InvalidOperationException(contract.Name + " has no operation " + method.Name);
                    ParameterInfo[] inputs = begin.GetParameters();
                    inputs = inputs.Take(inputs.Length - 2).ToArray();
                    ParameterInfo[] outputs = end.GetParameters().Where(p => p.IsOut).ToArray();
                    Type[] expected = inputs.Select(p => p.ParameterType).Concat(outputs.Select(p => p.ParameterType)).ToArray();
                    if (!expected.SequenceEqual(method.GetParameters().Select(p => p.ParameterType)) || method.ReturnType != end.ReturnType)
                        throw new InvalidOperationException(handler.GetType().Name + "." + method.Name + " does not match " + contract.Name);
                    if (service.Operations.ContainsKey(method.Name))
                        throw new InvalidOperationException(method.Name + " is implemented twice");
                    service.Operations.Add(method.Name, new Operation
                    {
                        Name = method.Name,
                        Inputs = inputs,
                        Outputs = outputs,
                        Result = end.ReturnType,
                        Handler = handler,
                        Method = method
                    });
                }
            }
        }

        /// <summary>True when the request's path ends in a served .svc file.</summary>
        public bool Serves(HttpRequest request)
        {
            return Find(request) != null;
        }

        Service Find(HttpRequest request)
        {
            string path = request.Path.Value ?? "";
            int slash = path.LastIndexOf('/');
            Service service;
            return services.TryGetValue(path.Substring(slash + 1), out service) ? service : null;
        }

        public async Task Handle(HttpContext context)
        {
            Service service = Find(context.Request);
            if (!HttpMethods.IsPost(context.Request.Method))
            {
                context.Response.StatusCode = StatusCodes.Status405MethodNotAllowed;
                return;
            }
            string action = context.Request.Headers["SOAPAction"].ToString().Trim('"');
            string expected = Tempuri + service.Contract.Name + "/";
            Operation operation;
            if (!action.StartsWith(expected, StringComparison.Ordinal)
                || !service.Operations.TryGetValue(action.Substring(expected.Length), out operation))
            {
                await WriteFault(context, "The action '" + action + "' is not served here.");
                return;
            }
            MemoryStream body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            body.Position = 0;
            object[] arguments;
            try
            {
                arguments = ReadArguments(body, operation);
            }
            catch (Exception ex) when (ex is XmlException || ex is SerializationException)
            {
                await WriteFault(context, "The request cannot be read: " + ex.Message);
                return;
            }
            object result;
            try
            {
                result = operation.Method.Invoke(operation.Handler, arguments);
            }
            catch (TargetInvocationException ex)
            {
                // The handler's exception message always reaches the client here, unlike WCF,
                // which by default sends only a generic internal-error fault unless
                // IncludeExceptionDetailInFaults is set.
                await WriteFault(context, ex.InnerException.Message);
                return;
            }
            byte[] reply = WriteReply(operation, result, arguments);
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.Body.WriteAsync(reply, 0, reply.Length);
        }

        /// <summary>
        /// Reads the body's operation element: each child is the parameter of the same name.
        /// Parameters the request leaves out keep their default value.
        /// </summary>
        static object[] ReadArguments(Stream body, Operation operation)
        {
            object[] arguments = new object[operation.Inputs.Length + operation.Outputs.Length];
            for (int i = 0; i < operation.Inputs.Length; i++)
            {
                Type type = operation.Inputs[i].ParameterType;
                arguments[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            using (XmlReader reader = XmlReader.Create(body, new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                if (!reader.ReadToFollowing("Body", Envelope))
                    throw new XmlException("The message has no body.");
                if (reader.IsEmptyElement)
                    throw new XmlException("The body is empty.");
                reader.Read();
                reader.MoveToContent();
                if (reader.LocalName != operation.Name)
                    throw new XmlException("The body holds " + reader.LocalName + ", not " + operation.Name + ".");
                if (reader.IsEmptyElement)
                    return arguments;
                reader.Read();
                while (reader.MoveToContent() == XmlNodeType.Element)
                {
                    int index = Array.FindIndex(operation.Inputs, p => p.Name == reader.LocalName);
                    if (index < 0)
                    {
                        reader.Skip();
                        continue;
                    }
                    ParameterInfo parameter = operation.Inputs[index];
                    DataContractSerializer serializer = new DataContractSerializer(parameter.ParameterType, parameter.Name, reader.NamespaceURI);
                    arguments[index] = serializer.ReadObject(reader);
                }
            }
            return arguments;
        }

        /// <summary>XResponse holds XResult first, then the out-parameters in declaration order.</summary>
        static byte[] WriteReply(Operation operation, object result, object[] arguments)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", Envelope);
                writer.WriteStartElement("s", "Body", Envelope);
                writer.WriteStartElement(operation.Name + "Response", Tempuri);
                if (operation.Result != typeof(void))
                    new DataContractSerializer(operation.Result, operation.Name + "Result", Tempuri).WriteObject(writer, result);
                for (int i = 0; i < operation.Outputs.Length; i++)
                {
                    ParameterInfo output = operation.Outputs[i];
                    new DataContractSerializer(output.ParameterType.GetElementType(), output.Name, Tempuri)
                        .WriteObject(writer, arguments[operation.Inputs.Length + i]);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return stream.ToArray();
        }

        static async Task WriteFault(HttpContext context, string message)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("s", "Envelope", Envelope);
                writer.WriteStartElement("s", "Body", Envelope);
                writer.WriteStartElement("s", "Fault", Envelope);
                writer.WriteStartElement("faultcode");
                writer.WriteString("s:Server");
                writer.WriteEndElement();
                writer.WriteElementString("faultstring", message);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.StatusCode = StatusCodes.Status500InternalServerError;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(text.ToString());
        }
    }
}
