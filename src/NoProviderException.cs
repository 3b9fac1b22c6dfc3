/*
 * Exception raised by Texy.Process when its Provider is null; the protected constructor supports
 * serializing the exception.
 */
using System;
using System.Runtime.Serialization;

namespace Fennelio.TexyNet
{
	[Serializable]
	public class NoProviderException: Exception 
	{
		public NoProviderException() { }
		public NoProviderException(string message) : base(message) { }
		public NoProviderException(string message, Exception inner) : base(message, inner) { }
		protected NoProviderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
