using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Configuration;

using Fennelio.TexyNet.Configuration;
using Fennelio.TexyNet.Modules;
using Fennelio.TexyNet.Providers;

namespace Fennelio.TexyNet
{
	public class Texy : ITexySettings
	{
		private string _text;
		private bool _safeMode;
		private bool _singleLine;
		private bool _allowClasses;
		private bool _allowStyles;
		private bool _allowTags;
		private IList<string> _allowedClasses;
		private IList<string> _allowedStyles;
		private IList<Tag> _allowedTags;
		private bool _obfuscateEmail;
		private bool _mergeLines;
		private BlockModule _blockModule;
		private FormatterModule _formatterModule;
		private HeadingModule _headingModule;
		private ImageModule _imageModule;
		private ImageDescriptionModule _imageDescriptionModule;
		private LinkModule _linkModule;
		private SmiliesModule _smiliesModule;
		private QuoteModule _quoteModule;
		private ConfigSectionHandler _configurationHandler;
		private ITexyProvider _provider;
		private bool _trustMode;

		public event EventHandler<EventArgs> PreProcess;
		public event EventHandler<EventArgs> PostProcess;

		/// <summary>
		/// The allow-lists must exist before Initialize runs, because ReadConfiguration adds the
		/// configured entries to them.
		/// </summary>
		protected Texy(string text, ConfigSectionHandler config)
		{
			_text = text;
			_configurationHandler = config;
			_allowedClasses = new List<string>();
			_allowedStyles = new List<string>();
			_allowedTags = new List<Tag>();
			Initialize();
		}

		/// <summary>
		/// The section is cast with as, so a missing section, or one of another type, leaves the
		/// handler null and takes the default path.
		/// </summary>
		protected Texy(string text, string sectionName) : this(text, ConfigurationManager.GetSection(sectionName) as ConfigSectionHandler) { }

		public Texy(string text) : this(text, "fennelio.texy") { }
		public Texy() : this(string.Empty) { }

		#region Public properties

		/// <summary>
		/// Setting true calls SetTrustMode again, which replaces every module with a fresh default
		/// instance and drops references or changes made to the old ones. The allow-lists, SafeMode
		/// and SingleLine are left as they are. Setting false only records the flag.
		/// </summary>
		public bool TrustMode
		{
			get { return _trustMode; }
			set
			{
				_trustMode = value;
				if (_trustMode) { SetTrustMode(); }
			}
		}
		public bool SafeMode { get { return _safeMode; } set { _safeMode = value; } }
		public bool SingleLine { get { return _singleLine; } set { _singleLine = value; } }
		public bool AllowClasses { get { return _allowClasses; } set { _allowClasses = value; } }
		public bool AllowStyles { get { return _allowStyles; } set { _allowStyles = value; } }
		public bool AllowTags { get { return _allowTags; } set { _allowTags = value; } }
		public IList<string> AllowedClasses { get { return _allowedClasses; } }
		public IList<string> AllowedStyles { get { return _allowedStyles; } }
		public IList<Tag> AllowedTags { get { return _allowedTags; } }
		public bool ObfuscateEmail { get { return _obfuscateEmail; } set { _obfuscateEmail = value; } }
		public bool MergeLines { get { return _mergeLines; } set { _mergeLines = value; } }
		public BlockModule BlockModule { get { return _blockModule; } }
		public FormatterModule FormatterModule { get { return _formatterModule; } }
		public HeadingModule HeadingModule { get { return _headingModule; } }
		public ImageModule ImageModule { get { return _imageModule; } }
		public ImageDescriptionModule ImageDescriptionModule { get { return _imageDescriptionModule; } }
		public LinkModule LinkModule { get { return _linkModule; } }
		public SmiliesModule SmiliesModule { get { return _smiliesModule; } }
		public QuoteModule QuoteModule { get { return _quoteModule; } }
		protected ConfigSectionHandler ConfigurationHandler { get { return _configurationHandler; } }
		public ITexyProvider Provider { get { return _provider; } set { _provider = value; } }
		/// <summary>
		/// Forwards to the provider and throws NullReferenceException if Provider is null. With the
		/// XML-RPC provider, each read is a remote call.
		/// </summary>
		public string Version { get { return Provider.Version; } }
		public string Text { get { return _text; } set { _text = value; } }

		#endregion


		/// <summary>
		/// Configuration is read before the provider is chosen; both steps use
		/// ConfigurationHandler, which is assigned before Initialize runs.
		/// </summary>
		private void Initialize()
		{
			ReadConfiguration();
			InitializeProvider();
		}

		private void ReadConfiguration()
		{
			// Without a section, only the trust-mode defaults apply: SafeMode, SingleLine, the
			// Allow* switches and every allow-list stay false or empty.
			if (ConfigurationHandler == null) { SetTrustMode(); return; }
			_obfuscateEmail = ConfigurationHandler.ObfuscateEmail;
			_mergeLines = ConfigurationHandler.MergeLines;
			_singleLine = ConfigurationHandler.SingleLine;
			_safeMode = ConfigurationHandler.SafeMode;
			ConfigureModules();
			ReadAllowedClasses();
			ReadAllowedStyles();
			ReadAllowedTags();
		}

		private void InitializeProvider()
		{
			var provider = new XmlRpcTexyProvider();
			// With no section or no providers element, the XML-RPC provider is used with its
			// built-in address, because it is never initialized.
			if (ConfigurationHandler == null || ConfigurationHandler.Providers == null)
			{
				Provider = provider;
				return;
			}

			var providers = new TexyProviderCollection();
			// Creates and initializes each configured provider; TexyProviderCollection.Add rejects
			// any provider that is not a TexyProvider.
			ProvidersHelper.InstantiateProviders(ConfigurationHandler.Providers, providers, typeof(TexyProvider));
			// An unknown default name yields null, which falls back to the uninitialized XML-RPC
			// provider.
			var defaultProvider = providers[ConfigurationHandler.DefaultProvider];
			if (defaultProvider == null)
			{
				Provider = provider;
				return;
			}
			Provider = defaultProvider;
		}

		private void SetTrustMode()
		{
			_obfuscateEmail = true;
			_mergeLines = true;
			_blockModule = new BlockModule();
			_formatterModule = new FormatterModule();
			_headingModule = new HeadingModule();
			_imageModule = new ImageModule();
			_imageDescriptionModule = new ImageDescriptionModule();
			_linkModule = new LinkModule();
			_quoteModule = new QuoteModule();
			_smiliesModule = new SmiliesModule();
		}

		private void ConfigureModules()
		{
			_blockModule = new BlockModule(ConfigurationHandler.BlockModule);
			_formatterModule = new FormatterModule(ConfigurationHandler.FormatterModule);
			_headingModule = new HeadingModule(ConfigurationHandler.HeadingModule);
			_imageDescriptionModule = new ImageDescriptionModule(ConfigurationHandler.ImageDescriptionModule);
			_imageModule = new ImageModule(ConfigurationHandler.ImageModule);
			_linkModule = new LinkModule(ConfigurationHandler.LinkModule);
			_quoteModule = new QuoteModule(ConfigurationHandler.QuoteModule);
			_smiliesModule = new SmiliesModule(ConfigurationHandler.SmilesModule);
		}

		private void ReadAllowedClasses()
		{
			foreach (StringElement element in ConfigurationHandler.AllowedClasses)
			{
				_allowedClasses.Add(element.Name);
			}
		}

		private void ReadAllowedStyles()
		{
			foreach (StringElement element in ConfigurationHandler.AllowedStyles)
			{
				_allowedStyles.Add(element.Name);
			}
		}

		/// <summary>
		/// Each configured tag becomes a Tag whose attribute names are kept in configuration order.
		/// </summary>
		private void ReadAllowedTags()
		{
			foreach (TagElement element in ConfigurationHandler.AllowedTags)
			{
				var tag = new Tag(element.Name);
				foreach (StringElement attribute in element.Attributes)
				{
					tag.Attributes.Add(attribute.Name);
				}
				_allowedTags.Add(tag);
			}
		}


		protected void OnPreProcess() { if (PreProcess != null) { PreProcess(this, EventArgs.Empty); } }
		protected void OnPostProcess() { if (PostProcess != null) { PostProcess(this, EventArgs.Empty); } }

		/// <summary>
		/// Throws NoProviderException when Provider was set to null. PostProcess is raised only
		/// after a successful conversion; if the provider throws, the exception passes through and
		/// PostProcess is skipped. The result is returned and is not stored in Text.
		/// </summary>
		public virtual string Process()
		{
			if (_provider == null) { throw new NoProviderException("Provider is not specified."); }
			OnPreProcess();
			var processed = _provider.Process(_text, this);
			OnPostProcess();
			return processed;
		}

		#region Static members

		/// <summary>
		/// Builds a fresh instance on each call, so configuration is read and the provider chosen
		/// anew every time.
		/// </summary>
		public static string Process(string text)
		{
			var texy = new Texy(text);
			return texy.Process();
		}

		#endregion
	}
}
