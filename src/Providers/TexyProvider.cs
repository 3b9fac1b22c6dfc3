/*
 * Base for converters that can be listed in provider configuration, combining ProviderBase's
 * name-based setup with ITexyProvider.
 */
using System.Configuration.Provider;

namespace Fennelio.TexyNet.Providers
{
	public abstract class TexyProvider: ProviderBase, ITexyProvider
	{
		#region ITexyProvider Members

		public abstract string Version { get; }
		public abstract string Process(string text, ITexySettings settings);

		#endregion
	}
}
