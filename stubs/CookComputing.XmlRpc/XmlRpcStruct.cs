// Stand-in for the XML-RPC client library CookComputing.XmlRpc: the members of an XML-RPC struct, by name.
using System.Collections.Generic;

namespace CookComputing.XmlRpc
{
	public class XmlRpcStruct : Dictionary<string, object>
	{
	}
}
