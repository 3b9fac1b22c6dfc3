/*
 * Defines the configuration section that gathers the converter's settings. It holds a provider
 * list with a named default provider, four global on/off flags, one nested element per module, and
 * three keyed lists of allowed CSS classes, styles and tags. Each property reads and writes the
 * base class's property bag under the name given in its ConfigurationProperty attribute, so the
 * attribute name and the indexer key must stay identical. Module classes such as BlockModule take
 * the matching nested element in their constructors and copy its values. After that, the values
 * live in those module objects rather than here.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class ConfigSectionHandler : ConfigurationSection
    {
        public ConfigSectionHandler()
        {
        }

        /// <summary>
        /// Standard provider settings list with no setter. Entries come from the configuration file
        /// or from editing the returned collection.
        /// </summary>
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers
        {
            get { return this["providers"] as ProviderSettingsCollection; }
        }

        /// <summary>
        /// StringValidator with MinLength 1 rejects an empty provider name. When the attribute is
        /// missing, the name is "xml-rpc".
        /// </summary>
        [StringValidator(MinLength = 1), ConfigurationProperty("defaultProvider", DefaultValue = "xml-rpc")]
        public string DefaultProvider
        {
            get { return this["defaultProvider"] as string; }
            set { this["defaultProvider"] = value; }
        }

        /// <summary>
        /// The four global flags all default to false and are read with Convert.ToBoolean, the same
        /// way as the module flags.
        /// </summary>
        [ConfigurationProperty("safeMode", IsRequired = false, DefaultValue = false)]
        public bool SafeMode
        {
            get { return Convert.ToBoolean(this["safeMode"]); }
            set { this["safeMode"] = value; }
        }

        [ConfigurationProperty("singleLine", IsRequired = false, DefaultValue = false)]
        public bool SingleLine
        {
            get { return Convert.ToBoolean(this["singleLine"]); }
            set { this["singleLine"] = value; }
        }

        [ConfigurationProperty("obfuscateEmail", IsRequired = false, DefaultValue = false)]
        public bool ObfuscateEmail
        {
            get { return Convert.ToBoolean(this["obfuscateEmail"]); }
            set { this["obfuscateEmail"] = value; }
        }

        [ConfigurationProperty("mergeLines", IsRequired = false, DefaultValue = false)]
        public bool MergeLines
        {
            get { return Convert.ToBoolean(this["mergeLines"]); }
            set { this["mergeLines"] = value; }
        }

        /// <summary>
        /// Optional nested element. The getter casts with as, so a stored value of another type
        /// gives null rather than an exception. The module constructors that receive null keep
        /// their built-in defaults.
        /// </summary>
        [ConfigurationProperty("smilesModule", IsRequired = false)]
        public SmilesModuleElement SmilesModule
        {
            get { return this["smilesModule"] as SmilesModuleElement; }
            set { this["smilesModule"] = value; }
        }

        [ConfigurationProperty("quoteModule", IsRequired = false)]
        public QuoteModuleElement QuoteModule
        {
            get { return this["quoteModule"] as QuoteModuleElement; }
            set { this["quoteModule"] = value; }
        }

        [ConfigurationProperty("linkModule", IsRequired = false)]
        public LinkModuleElement LinkModule
        {
            get { return this["linkModule"] as LinkModuleElement; }
            set { this["linkModule"] = value; }
        }

        [ConfigurationProperty("imageModule", IsRequired = false)]
        public ImageModuleElement ImageModule
        {
            get { return this["imageModule"] as ImageModuleElement; }
            set { this["imageModule"] = value; }
        }

        [ConfigurationProperty("imageDescriptionModule", IsRequired = false)]
        public ImageDescriptionModuleElement ImageDescriptionModule
        {
            get { return this["imageDescriptionModule"] as ImageDescriptionModuleElement; }
            set { this["imageDescriptionModule"] = value; }
        }

        [ConfigurationProperty("headingModule", IsRequired = false)]
        public HeadingModuleElement HeadingModule
        {
            get { return this["headingModule"] as HeadingModuleElement; }
            set { this["headingModule"] = value; }
        }

        [ConfigurationProperty("formatterModule", IsRequired = false)]
        public FormatterModuleElement FormatterModule
        {
            get { return this["formatterModule"] as FormatterModuleElement; }
            set { this["formatterModule"] = value; }
        }

        [ConfigurationProperty("blockModule", IsRequired = false)]
        public BlockModuleElement BlockModule
        {
            get { return this["blockModule"] as BlockModuleElement; }
            set { this["blockModule"] = value; }
        }

        /// <summary>
        /// Keyed list of add/remove/clear entries, keyed by each entry's name. IsDefaultCollection
        /// false means the entries sit inside a child element named allowedClasses rather than
        /// directly in the section.
        /// </summary>
        [ConfigurationProperty("allowedClasses", IsRequired = false, IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(StringElement))]
        public StringElementCollection AllowedClasses
        {
            get { return this["allowedClasses"] as StringElementCollection; }
            set { this["allowedClasses"] = value; }
        }

        [ConfigurationProperty("allowedStyles", IsRequired = false, IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(StringElement))]
        public StringElementCollection AllowedStyles
        {
            get { return this["allowedStyles"] as StringElementCollection; }
            set { this["allowedStyles"] = value; }
        }

        /// <summary>
        /// Each tag entry carries its own nested list of attribute names, so a tag and its
        /// permitted attributes are configured together.
        /// </summary>
        [ConfigurationProperty("allowedTags", IsRequired = false, IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(TagElement))]
        public TagElementCollection AllowedTags
        {
            get { return this["allowedTags"] as TagElementCollection; }
            set { this["allowedTags"] = value; }
        }

        protected override void InitializeDefault()
        {
            // Runs the base first, then resets the four flags to false. It also replaces every
            // nested element and list with a new instance, discarding whatever they held.
            base.InitializeDefault();

            SafeMode = false;
            SingleLine = false;
            ObfuscateEmail = false;
            MergeLines = false;
            SmilesModule = new SmilesModuleElement();
            QuoteModule = new QuoteModuleElement();
            BlockModule = new BlockModuleElement();
            HeadingModule = new HeadingModuleElement();
            LinkModule = new LinkModuleElement();
            ImageDescriptionModule = new ImageDescriptionModuleElement();
            ImageModule = new ImageModuleElement();
            FormatterModule = new FormatterModuleElement();
            AllowedClasses = new StringElementCollection();
            AllowedStyles = new StringElementCollection();
            AllowedTags = new TagElementCollection();
        }
    }
}
