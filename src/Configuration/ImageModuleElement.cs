/*
 * Stores image settings for ImageModule: two root paths, left and right CSS classes, and a default
 * alt text, each an optional string attribute that defaults to empty. ImageModule copies all five
 * when built from a non-null element. Unset attributes here therefore override that module's own
 * "left" and "right" class defaults with empty strings.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class ImageModuleElement: ConfigurationElement
    {
        public ImageModuleElement()
        {
        }
        
        [ConfigurationProperty("root", IsRequired = false, DefaultValue = "")]
        public string Root
        {
            // Reading with ToString depends on the empty-string default, so an attribute left out
            // of the file still yields "".
            get { return this["root"].ToString(); }
            set { this["root"] = value; }
        }

        [ConfigurationProperty("linkedRoot", IsRequired = false, DefaultValue = "")]
        public string LinkedRoot
        {
            get { return this["linkedRoot"].ToString(); }
            set { this["linkedRoot"] = value; }
        }

        [ConfigurationProperty("leftClass", IsRequired = false, DefaultValue = "")]
        public string LeftClass
        {
            get { return this["leftClass"].ToString();  }
            set { this["leftClass"] = value; }
        }

        [ConfigurationProperty("rightClass", IsRequired = false, DefaultValue = "")]
        public string RightClass
        {
            get { return this["rightClass"].ToString(); }
            set { this["rightClass"] = value; }
        }

        [ConfigurationProperty("defaultAlt", IsRequired = false, DefaultValue = "")]
        public string DefaultAlt
        {
            get { return this["defaultAlt"].ToString(); }
            set { this["defaultAlt"] = value; }
        }
        
        protected override void InitializeDefault()
        {
            // Values are set before the base call and match the attribute defaults.
            Root = String.Empty;
            LinkedRoot = String.Empty;
            LeftClass = String.Empty;
            RightClass = String.Empty;
            DefaultAlt = String.Empty;

            base.InitializeDefault();
        }
    }
}
