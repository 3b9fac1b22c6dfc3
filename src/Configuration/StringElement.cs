/*
 * One named entry in a configuration list. The required name attribute is also the key
 * StringElementCollection uses to find, replace and remove it.
 */
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class StringElement: ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get { return this["name"].ToString(); }
            set { this["name"] = value; }
        }
    }
}
