/*
 * One allowed-tag entry: a required name that TagElementCollection uses as its key, and a nested
 * list of attribute names for that tag.
 */
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class TagElement: ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get { return this["name"] as string; }
            set { this["name"] = value; }
        }

        /// <summary>
        /// AddItemName makes entries in this list appear as addAttribute elements instead of add.
        /// </summary>
        [ConfigurationProperty("attributes")]
        [ConfigurationCollection(typeof(StringElement), AddItemName = "addAttribute")]
        public StringElementCollection Attributes
        {
            get { return this["attributes"] as StringElementCollection; }
            set { this["attributes"] = value; }
        }
    }
}
