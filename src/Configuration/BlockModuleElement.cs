/*
 * Holds three on/off switches read from configuration, each true when its attribute is absent or
 * when InitializeDefault runs. BlockModule copies them into its own fields when it is built from
 * this element.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class BlockModuleElement : ConfigurationElement
    {
        public BlockModuleElement()
        {
        }

        [ConfigurationProperty("allowedPre", IsRequired = false, DefaultValue = true)]
        public bool AllowedPre
        {
            // Convert.ToBoolean turns the stored value into a bool. The attribute default of true
            // applies when the file leaves the attribute out.
            get { return Convert.ToBoolean(this["allowedPre"]); }
            set { this["allowedPre"] = value; }
        }

        [ConfigurationProperty("allowedText", IsRequired = false, DefaultValue = true)]
        public bool AllowedText
        {
            get { return Convert.ToBoolean(this["allowedText"]); }
            set { this["allowedText"] = value; }
        }

        [ConfigurationProperty("allowedHtml", IsRequired = false, DefaultValue = true)]
        public bool AllowedHtml
        {
            get { return Convert.ToBoolean(this["allowedHtml"]); }
            set { this["allowedHtml"] = value; }
        }

        protected override void InitializeDefault()
        {
            // The base call runs first here, then the three flags are set to true, the same values
            // as the attribute defaults.
            base.InitializeDefault();

            AllowedHtml = true;
            AllowedPre = true;
            AllowedText = true;
        }
    }
}
