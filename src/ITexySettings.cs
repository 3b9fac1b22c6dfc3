/*
 * Describes the options a provider reads when converting text: global switches, allow-lists for
 * classes, styles and tags, and one settings object per module. Texy implements it and passes
 * itself to the provider.
 */
using System.Collections.Generic;
using Fennelio.TexyNet.Modules;

namespace Fennelio.TexyNet
{
	public interface ITexySettings
	{
		bool AllowClasses { get; set; }
		/// <summary>
		/// When non-empty, XmlRpcTexyProvider sends this list instead of the AllowClasses switch.
		/// </summary>
		IList<string> AllowedClasses { get; }
		IList<string> AllowedStyles { get; }
		IList<Tag> AllowedTags { get; }
		bool AllowStyles { get; set; }
		bool AllowTags { get; set; }
		BlockModule BlockModule { get; }
		FormatterModule FormatterModule { get; }
		HeadingModule HeadingModule { get; }
		ImageDescriptionModule ImageDescriptionModule { get; }
		ImageModule ImageModule { get; }
		LinkModule LinkModule { get; }
		bool MergeLines { get; set; }
		bool ObfuscateEmail { get; set; }
		QuoteModule QuoteModule { get; }
		bool SafeMode { get; set; }
		bool SingleLine { get; set; }
		SmiliesModule SmiliesModule { get; }
	}
}
