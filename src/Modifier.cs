/*
 * Collects a tooltip, CSS classes and inline styles, and renders them as a suffix that starts with
 * " .". The tooltip goes in parentheses, classes in square brackets and styles in braces.
 * Reference holds one Modifier per entry and puts its ToString output into its own text. The Add
 * methods return the same instance so calls can be chained.
 */
using System;
using System.Text;

namespace Fennelio.TexyNet
{
    public class Modifier
    {
        private string _toolTip;
        private readonly StringBuilder _cssClass;
        private readonly StringBuilder _style;

        public Modifier() : this(string.Empty)
        {
        }

        public Modifier(string toolTip) : this(toolTip, string.Empty)
        {
        }

        public Modifier(string toolTip, string cssClass)
        {
            _toolTip = toolTip;
            _cssClass = new StringBuilder(cssClass);
            _style = new StringBuilder();
        }

        public string CssClass
        {
            // Trimmed because AddCssClass puts a space before each class, which would otherwise
            // leave a leading space.
            get { return _cssClass.ToString().Trim(); }
        }

        public string Style
        {
            get { return _style.ToString().Trim(); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        public bool IsNotEmpty
        {
            get { return !(string.IsNullOrEmpty(_toolTip) && _cssClass.Length <= 0 && _style.Length <= 0); }
        }

        public Modifier AddStyle(string style)
        {
            // Adds a ';' separator only when the buffer already has content that does not end in
            // one. For example, AddStyle("color","red") then AddStyle("width:9px") yields
            // color:red;width:9px.
            _style.Append((_style.Length == 0 || _style[_style.Length - 1] == ';') ?  "" : ";").Append(style);
            return this;
        }
        
        public Modifier AddStyle(string key, string value)
        {
            return AddStyle(string.Format("{0}:{1}", key, value));
        }

        public Modifier AddCssClass(string cssClass)
        {
            _cssClass.Append(" ").Append(cssClass);
            return this;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            if (IsNotEmpty)
            {
                // An empty modifier renders as nothing at all. Otherwise, for example, tooltip Hi
                // and class a give " .(Hi)[a]".
                str.Append(" .");
                if (!string.IsNullOrEmpty(ToolTip))
                    str.AppendFormat("({0})",ToolTip);
                if (!string.IsNullOrEmpty(CssClass))
                    str.AppendFormat("[{0}]", CssClass);
                if (!string.IsNullOrEmpty(Style))
                    str.AppendFormat("{{{0}}}", Style);
            }
            return str.ToString();
        }
    }
}
