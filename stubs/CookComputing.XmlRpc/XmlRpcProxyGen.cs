// Stand-in for the XML-RPC client library CookComputing.XmlRpc: makes a client for an interface whose
// [XmlRpcMethod] methods become XML-RPC calls, sent by HTTP POST to the client's Url.
using System;
using System.Globalization;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Xml;

namespace CookComputing.XmlRpc
{
	public static class XmlRpcProxyGen
	{
		public static T Create<T>()
		{
			return (T)new ClientProxy(typeof(T)).GetTransparentProxy();
		}

		private class ClientProxy : RealProxy
		{
			private string _url;

			public ClientProxy(Type type) : base(type) { }

			public override IMessage Invoke(IMessage message)
			{
				var call = (IMethodCallMessage)message;
				try
				{
					object result = null;
					if (call.MethodName == "set_Url") { _url = (string)call.Args[0]; }
					else if (call.MethodName == "get_Url") { result = _url; }
					else
					{
						var method = (XmlRpcMethodAttribute)Attribute.GetCustomAttribute(call.MethodBase, typeof(XmlRpcMethodAttribute));
						result = Call(method.Method, call.Args);
					}
					return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
				}
				catch (Exception e)
				{
					return new ReturnMessage(e, call);
				}
			}

			private object Call(string method, object[] args)
			{
				var request = (HttpWebRequest)WebRequest.Create(_url);
				request.Method = "POST";
				request.ContentType = "text/xml";
				using (var writer = XmlWriter.Create(request.GetRequestStream(), new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				{
					writer.WriteStartElement("methodCall");
					writer.WriteElementString("methodName", method);
					writer.WriteStartElement("params");
					foreach (var arg in args)
					{
						writer.WriteStartElement("param");
						WriteValue(writer, arg);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
				var answer = new XmlDocument();
				using (var response = request.GetResponse())
				{
					answer.Load(response.GetResponseStream());
				}
				var fault = answer.SelectSingleNode("/methodResponse/fault/value/struct/member[name='faultString']/value");
				// This stub throws InvalidOperationException carrying only the fault string,
				// whereas the library throws XmlRpcFaultException, which also carries the fault
				// code.
				if (fault != null) { throw new InvalidOperationException("XML-RPC fault: " + ReadValue(fault)); }
				return ReadValue(answer.SelectSingleNode("/methodResponse/params/param/value"));
			}

			private static void WriteValue(XmlWriter writer, object value)
			{
				writer.WriteStartElement("value");
				if (value is string) { writer.WriteElementString("string", (string)value); }
				else if (value is bool) { writer.WriteElementString("boolean", (bool)value ? "1" : "0"); }
				else if (value is int) { writer.WriteElementString("int", ((int)value).ToString(CultureInfo.InvariantCulture)); }
				else if (value is byte[]) { writer.WriteElementString("base64", Convert.ToBase64String((byte[])value)); }
				else if (value is XmlRpcStruct)
				{
					writer.WriteStartElement("struct");
					foreach (var member in (XmlRpcStruct)value)
					{
						writer.WriteStartElement("member");
						writer.WriteElementString("name", member.Key);
						WriteValue(writer, member.Value);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				else if (value is string[])
				{
					writer.WriteStartElement("array");
					writer.WriteStartElement("data");
					foreach (var item in (string[])value) { WriteValue(writer, item); }
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
				else { throw new NotSupportedException("XML-RPC cannot send " + (value == null ? "null" : value.GetType().Name) + "."); }
				writer.WriteEndElement();
			}

			private static object ReadValue(XmlNode value)
			{
				var typed = value.SelectSingleNode("*");
				if (typed == null || typed.Name == "string") { return value.InnerText; }
				if (typed.Name == "base64") { return Convert.FromBase64String(typed.InnerText); }
				// Only string, untyped and base64 results are read in this stub, whereas the
				// library also returns int, boolean, double, dateTime, struct and array values.
				throw new NotSupportedException("XML-RPC type " + typed.Name + " is not read here.");
			}
		}
	}
}
