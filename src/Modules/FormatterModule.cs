/*
 * Holds a line wrap width and an indent flag, copied from a FormatterModuleElement when one is
 * given.
 */
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
    public class FormatterModule
    {
        private int lineWrap;
        private bool indent;

        public FormatterModule()
        {
            // Without an element, the width is 72 and indent stays false. With an element, both
            // come from it, so an element with no lineWrap attribute gives 80, its attribute
            // default.
            lineWrap = 72;
        }

        public FormatterModule(FormatterModuleElement element): this()
        {
            ReadConfiguration(element);
        }

        private void ReadConfiguration(FormatterModuleElement element)
        {
            if (element != null)
            {
                lineWrap = element.LineWrap;
                indent = element.Indent;
            }
        }

        public int LineWrap
        {
            get { return lineWrap; }
            set { lineWrap = value; }
        }

        public bool Indent
        {
            get { return indent; }
            set { indent = value; }
        }
    }
}
