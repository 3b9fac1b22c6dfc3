/*
 * Stores two flags, allowedLine and allowedBlock, both true unless configuration turns them off.
 * InitializeDefault sets them before calling the base.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class QuoteModuleElement : ConfigurationElement
    {
        public QuoteModuleElement()
        {
        }

        [ConfigurationProperty("allowedLine", IsRequired = false, DefaultValue = true)]
        public bool AllowedLine
        {
            // Convert.ToBoolean turns the stored value into a bool. The true default applies when
            // the attribute is missing.
            get { return Convert.ToBoolean(this["allowedLine"]); }
            set { this["allowedLine"] = value; }
        }

        [ConfigurationProperty("allowedBlock", IsRequired = false, DefaultValue = true)]
        public bool AllowedBlock
        {
            get { return Convert.ToBoolean(this["allowedBlock"]); }
            set { this["allowedBlock"] = value; }
        }

        protected override void InitializeDefault()
        {
            AllowedLine = true;
            AllowedBlock = true;

            base.InitializeDefault();
        }
    }
}
