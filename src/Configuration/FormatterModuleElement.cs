/*
 * Stores a line wrap width (attribute default 80) and an indent flag (default false) for
 * FormatterModule, which copies both when it is built from this element.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class FormatterModuleElement : ConfigurationElement
    {
        public FormatterModuleElement()
        {
        }

        [ConfigurationProperty("lineWrap", IsRequired = false, DefaultValue = 80)]
        public int LineWrap
        {
            get { return Convert.ToInt32(this["lineWrap"]); }
            set { this["lineWrap"] = value; }
        }

        [ConfigurationProperty("indent", IsRequired = false, DefaultValue=false)]
        public bool Indent
        {
            get { return Convert.ToBoolean(this["indent"]); }
            set { this["indent"] = value; }
        }

        protected override void InitializeDefault()
        {
            // Here the values are set before the base call, the reverse of BlockModuleElement.
            // Both match the attribute defaults.
            LineWrap = 80;
            Indent = false;

            base.InitializeDefault();
        }
    }
}
