/*
 * Stores link options: five Allowed flags that default to true, a root path, three OnClick strings
 * that default to empty, and a ForceNoFollow flag that defaults to false. The getters convert
 * stored values with Convert.ToBoolean or ToString, so once the attribute defaults apply, every
 * property returns a value. InitializeDefault writes those same ten defaults back before calling
 * the base.
 */
using System;
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class LinkModuleElement : ConfigurationElement
    {
        public LinkModuleElement()
        {
        }

        /// <summary>
        /// The five Allowed flags are independent of one another. Each is true unless the file sets
        /// it to false.
        /// </summary>
        [ConfigurationProperty("allowedLink", IsRequired = false, DefaultValue = true)]
        public bool AllowedLink
        {
            get { return Convert.ToBoolean(this["allowedLink"]); }
            set { this["allowedLink"] = value; }
        }

        [ConfigurationProperty("allowedEmail", IsRequired = false, DefaultValue = true)]
        public bool AllowedEmail
        {
            get { return Convert.ToBoolean(this["allowedEmail"]); }
            set { this["allowedEmail"] = value; }
        }

        [ConfigurationProperty("allowedUrl", IsRequired = false, DefaultValue = true)]
        public bool AllowedUrl
        {
            get { return Convert.ToBoolean(this["allowedUrl"]); }
            set { this["allowedUrl"] = value; }
        }

        [ConfigurationProperty("allowedQuickLink", IsRequired = false, DefaultValue = true)]
        public bool AllowedQuickLink
        {
            get { return Convert.ToBoolean(this["allowedQuickLink"]); }
            set { this["allowedQuickLink"] = value; }
        }
        
        [ConfigurationProperty("allowedReferences", IsRequired = false, DefaultValue = true)]
        public bool AllowedReferences
        {
            get { return Convert.ToBoolean(this["allowedReferences"]); }
            set { this["allowedReferences"] = value; }
        }

        /// <summary>
        /// Root is kept exactly as given; nothing here adds, strips or checks a trailing separator.
        /// </summary>
        [ConfigurationProperty("root", IsRequired = false, DefaultValue = "")]
        public string Root
        {
            get { return this["root"].ToString(); }
            set { this["root"] = value; }
        }

        /// <summary>
        /// The three OnClick values are free text stored unchanged. An absent attribute reads as an
        /// empty string.
        /// </summary>
        [ConfigurationProperty("emailOnClick", IsRequired = false, DefaultValue = "")]
        public string EmailOnClick
        {
            get { return this["emailOnClick"].ToString(); }
            set { this["emailOnClick"] = value; }
        }

        [ConfigurationProperty("imageOnClick", IsRequired = false, DefaultValue = "")]
        public string ImageOnClick
        {
            get { return this["imageOnClick"].ToString(); }
            set { this["imageOnClick"] = value; }
        }

        [ConfigurationProperty("popupOnClick", IsRequired = false, DefaultValue = "")]
        public string PopupOnClick
        {
            get { return this["popupOnClick"].ToString(); }
            set { this["popupOnClick"] = value; }
        }
        
        /// <summary>
        /// Unlike the Allowed flags, ForceNoFollow defaults to false, both in its attribute and in
        /// InitializeDefault.
        /// </summary>
        [ConfigurationProperty("forceNoFollow", IsRequired = false, DefaultValue = false)]
        public bool ForceNoFollow
        {
            get { return Convert.ToBoolean(this["forceNoFollow"]); }
            set { this["forceNoFollow"] = value; }
        }

        protected override void InitializeDefault()
        {
            // Reassigns all ten properties to the values their attributes declare, then calls the
            // base initialisation.
            AllowedLink = true;
            AllowedEmail = true;
            AllowedQuickLink = true;
            AllowedReferences = true;
            AllowedUrl = true;
            Root = String.Empty;
            EmailOnClick = String.Empty;
            ImageOnClick = String.Empty;
            PopupOnClick = String.Empty;
            ForceNoFollow = false;

            base.InitializeDefault();
        }
    }
}
