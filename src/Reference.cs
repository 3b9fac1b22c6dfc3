/*
 * A named link target with a URL, an optional title, and a Modifier whose tooltip comes from the
 * constructor. It renders itself as one line of text through a pattern that subclasses such as
 * ImageReference may replace.
 */
using System;

namespace Fennelio.TexyNet
{
    public class Reference
    {
        private string _name;
        private string _url;
        private string _title;
        private Modifier _modifier;

        public Reference(string name, string url) : this(name, url, string.Empty)
        {
        }

        public Reference(string name, string url, string title) : this(name, url, title, string.Empty)
        {
        }
        
        public Reference(string name, string url, string title, string tooltip)
        {
            _name = name;
            _url = url;
            _title = title;
            _modifier = new Modifier(tooltip);
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Url
        {
            get { return this._url; }
            set { this._url = value; }
        }

        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        public Modifier Modifier
        {
            get { return _modifier; }
        }

        /// <summary>
        /// Placeholders: {0} is the name, {1} the URL, {2} the title with a leading space, and {3}
        /// the modifier's ToString output.
        /// </summary>
        protected virtual string OutputPattern
        {
            get { return "[{0}]: {1}{2}{3}"; }
        }

        public override string ToString()
        {
            // With no name or no URL, nothing is rendered and the result is an empty string.
            if (String.IsNullOrEmpty(Name) || String.IsNullOrEmpty(Url))
                return String.Empty;

            string title = string.Empty;
            if (!string.IsNullOrEmpty(Title))
                title = " " + Title;

            // Trim removes any whitespace left at either end. For example, name home, url /a,
            // title Home and no tooltip give "[home]: /a Home".
            return string.Format(OutputPattern, Name, Url, title, Modifier).Trim();
        }
    }
}
