/*
 * Stores three CSS class names for ImageDescriptionModule, all defaulting to an empty string.
 * ImageDescriptionModule copies them whenever it is given an element. As a result, a non-null
 * element with no attributes set replaces that module's built-in "left" and "right" classes with
 * empty strings.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class ImageDescriptionModuleElement: ConfigurationElement
    {
        public ImageDescriptionModuleElement()
        {
        } 
        
        [ConfigurationProperty("boxClass", IsRequired = false, DefaultValue = "")]
        public string BoxClass
        {
            // ToString on the stored value depends on the empty-string default, so an unset
            // attribute reads as empty.
            get { return this["boxClass"].ToString(); }
            set { this["boxClass"] = value; }
        }
        
        [ConfigurationProperty("leftClass", IsRequired = false, DefaultValue = "")]
        public string LeftClass
        {
            get { return this["leftClass"].ToString(); }
            set { this["leftClass"] = value; }
        }
        
        [ConfigurationProperty("rightClass", IsRequired = false, DefaultValue = "")]
        public string RightClass
        {
            get { return this["rightClass"].ToString(); }
            set { this["rightClass"] = value; }
        }

        protected override void InitializeDefault()
        {
            BoxClass = String.Empty;
            LeftClass = String.Empty;
            RightClass = String.Empty;

            base.InitializeDefault();
        }
    }
}
