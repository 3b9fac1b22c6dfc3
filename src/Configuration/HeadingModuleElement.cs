/*
 * Stores heading options for HeadingModule: two flags that default to true, and two integers, top
 * and balancing, that default to 1. HeadingModule copies all four when built from this element and
 * keeps its own identical defaults when given null.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class HeadingModuleElement : ConfigurationElement
    {
        public HeadingModuleElement()
        {
        }

        [ConfigurationProperty("allowedSurrounded", IsRequired = false, DefaultValue = true)]
        public bool AllowedSurrounded
        {
            get { return Convert.ToBoolean(this["allowedSurrounded"]); }
            set { this["allowedSurrounded"] = value; }
        }

        [ConfigurationProperty("allowedUnderlined", IsRequired = false, DefaultValue = true)]
        public bool AllowedUnderlined
        {
            get { return Convert.ToBoolean(this["allowedUnderlined"]); }
            set { this["allowedUnderlined"] = value; }
        }

        [ConfigurationProperty("top", IsRequired = false, DefaultValue = 1)]
        public int Top
        {
            // Convert.ToInt32 turns the stored value into an int. No range is enforced here, so
            // zero or negative values pass through to HeadingModule unchanged.
            get { return Convert.ToInt32(this["top"]); }
            set { this["top"] = value; }
        }

        [ConfigurationProperty("balancing", IsRequired = false, DefaultValue = 1)]
        public int Balancing
        {
            get { return Convert.ToInt32(this["balancing"]); }
            set { this["balancing"] = value; }
        }

        protected override void InitializeDefault()
        {
            AllowedSurrounded = true;
            AllowedUnderlined = true;
            Top = 1;
            Balancing = 1;

            base.InitializeDefault();
        }
    }
}
