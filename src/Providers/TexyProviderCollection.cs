/*
 * Provider collection that accepts only TexyProvider instances, so that lookups by name can return
 * a typed result.
 */
using System.Configuration.Provider;

namespace Fennelio.TexyNet.Providers
{
	public class TexyProviderCollection : ProviderCollection
	{
		public override void Add(ProviderBase provider)
		{
			if (provider == null) { throw new System.ArgumentNullException("The provider parameter cannot be null."); }
			// Other ProviderBase types are rejected before they are stored, so the as-cast in the
			// indexer only yields null for a name that is absent.
			if (!(provider is TexyProvider)) { throw new System.ArgumentException("The provider parameter must be of type TexyProvider."); }
			base.Add(provider);
		}
		new public TexyProvider this[string name] { get { return base[name] as TexyProvider; } }
		public void CopyTo(TexyProvider[] array, int index) { base.CopyTo(array, index); }
	}
}
