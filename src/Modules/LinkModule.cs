/*
 * Holds link options that the XML-RPC provider copies into its configuration struct under
 * linkModule.* keys. It also holds a list of references that the provider appends to the source
 * text before conversion. Values start at defaults, can be overwritten from a configuration
 * element, and can then be changed through the properties.
 */
using System.Collections.Generic;
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
	public class LinkModule
	{
		private bool allowedLink;
		private bool allowedEmail;
		private bool allowedUrl;
		private bool allowedQuickLink;
		private bool allowedReferences;
		private string root;
		private string emailOnClick;
		private string imageOnClick;
		private string popupOnClick;
		private bool forceNoFollow;
		private IList<Reference> references;

		/// <summary>
		/// Defaults: every link kind allowed, empty strings for root and the click handlers,
		/// nofollow off, and an empty reference list.
		/// </summary>
		public LinkModule()
		{
			this.allowedLink = true;
			this.allowedEmail = true;
			this.allowedUrl = true;
			this.allowedQuickLink = true;
			this.allowedReferences = true;
			this.root = string.Empty;
			this.emailOnClick = string.Empty;
			this.imageOnClick = string.Empty;
			this.popupOnClick = string.Empty;
			this.forceNoFollow = false;
			this.references = new List<Reference>();
		}

		/// <summary>
		/// Runs the defaults first, so a null element leaves all of them in place.
		/// </summary>
		public LinkModule(LinkModuleElement element) : this() { ReadConfiguration(element); }

		/// <summary>
		/// Copies every flag and string from the element but leaves the reference list alone, so
		/// references can only be added through References.
		/// </summary>
		private void ReadConfiguration(LinkModuleElement element)
		{
			if (element == null) { return; }
			allowedLink = element.AllowedLink;
			allowedEmail = element.AllowedEmail;
			allowedQuickLink = element.AllowedQuickLink;
			allowedReferences = element.AllowedReferences;
			allowedUrl = element.AllowedUrl;
			emailOnClick = element.EmailOnClick;
			forceNoFollow = element.ForceNoFollow;
			imageOnClick = element.ImageOnClick;
			popupOnClick = element.PopupOnClick;
			root = element.Root;
		}

		/// <summary>
		/// Read-only property; callers add entries to the returned list. XmlRpcTexyProvider.Process
		/// appends each entry's ToString() as its own line after the text, before the image
		/// module's references.
		/// </summary>
		public IList<Reference> References { get { return references; } }

		public bool AllowedLink
		{
			get { return allowedLink; }
			set { allowedLink = value; }
		}
		public bool AllowedEmail
		{
			get { return allowedEmail; }
			set { allowedEmail = value; }
		}
		public bool AllowedUrl
		{
			get { return allowedUrl; }
			set { allowedUrl = value; }
		}
		public bool AllowedQuickLink
		{
			get { return allowedQuickLink; }
			set { allowedQuickLink = value; }
		}
		public bool AllowedReferences
		{
			get { return allowedReferences; }
			set { allowedReferences = value; }
		}
		public string Root
		{
			get { return root; }
			set { root = value; }
		}
		public string EmailOnClick
		{
			get { return emailOnClick; }
			set { emailOnClick = value; }
		}
		public string ImageOnClick
		{
			get { return imageOnClick; }
			set { imageOnClick = value; }
		}
		public string PopupOnClick
		{
			get { return popupOnClick; }
			set { popupOnClick = value; }
		}
		public bool ForceNoFollow
		{
			get { return forceNoFollow; }
			set { forceNoFollow = value; }
		}
	}
}
