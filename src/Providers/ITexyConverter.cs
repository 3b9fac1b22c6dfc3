/*
 * XML-RPC proxy contract: texy1.toHtml converts text bytes using a configuration struct, and
 * texy1.version reports the service version.
 */
using CookComputing.XmlRpc;

namespace Fennelio.TexyNet.Providers
{
	public interface ITexyConverter: IXmlRpcProxy
	{
		[XmlRpcMethod("texy1.toHtml")]
		byte[] ToXhtml(byte[] text, XmlRpcStruct configuration);
		[XmlRpcMethod("texy1.version")]
		string Version();
	}
}
