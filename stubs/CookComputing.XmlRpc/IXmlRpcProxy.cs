// Stand-in for the XML-RPC client library CookComputing.XmlRpc: the address an XML-RPC client calls.
namespace CookComputing.XmlRpc
{
	public interface IXmlRpcProxy
	{
		string Url { get; set; }
	}
}
