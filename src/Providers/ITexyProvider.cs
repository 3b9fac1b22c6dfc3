/*
 * Contract for converters: Process turns text into output using the given settings.
 */
namespace Fennelio.TexyNet.Providers
{
	public interface ITexyProvider
	{
		string Version { get; }
		string Process(string text, ITexySettings settings);
	}

}
