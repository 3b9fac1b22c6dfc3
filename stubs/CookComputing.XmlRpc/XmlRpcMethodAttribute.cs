// Stand-in for the XML-RPC client library CookComputing.XmlRpc: names the remote method of an interface method.
using System;

namespace CookComputing.XmlRpc
{
	[AttributeUsage(AttributeTargets.Method)]
	public class XmlRpcMethodAttribute : Attribute
	{
		private readonly string _method;

		public XmlRpcMethodAttribute(string method) { _method = method; }

		public string Method { get { return _method; } }
	}
}
