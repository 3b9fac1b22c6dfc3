/*
 * Stores smiley settings: an on/off flag that, unlike most module flags, defaults to false, plus a
 * root and a CSS class that default to empty strings. InitializeDefault restores these same values
 * before the base call.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class SmilesModuleElement: ConfigurationElement
    {
        public SmilesModuleElement()
        {
        }
        
        [ConfigurationProperty("allowed", IsRequired = false, DefaultValue = false)]
        public bool Allowed
        {
            get { return Convert.ToBoolean(this["allowed"]); }
            set { this["allowed"] = value; }
        }
        
        [ConfigurationProperty("root", IsRequired = false, DefaultValue = "")]
        public string Root
        {
            // ToString depends on the empty-string default, so an absent attribute reads as "".
            get { return this["root"].ToString(); }
            set { this["root"] = value; }
        }
        
        [ConfigurationProperty("cssClass", IsRequired = false, DefaultValue = "")]
        public string CssClass
        {
            get { return this["cssClass"].ToString(); }
            set { this["cssClass"] = value; }
        }

        protected override void InitializeDefault()
        {
            Allowed = false;
            CssClass = String.Empty;
            Root = String.Empty;
            
            base.InitializeDefault();
        }
    }
}
