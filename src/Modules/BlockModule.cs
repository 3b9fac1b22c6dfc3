/*
 * Holds three block flags, all true by default. Built from a BlockModuleElement, it copies that
 * element's values. Built from null or with no argument, it keeps the defaults, and the setters
 * allow later changes in code.
 */
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
    public class BlockModule
    {
        private bool allowedPre;
        private bool allowedText;
        private bool allowedHtml;

        public BlockModule()
        {
            allowedHtml = true;
            allowedPre = true;
            allowedText = true;
        }

        public BlockModule(BlockModuleElement element): this()
        {
            // The chained parameterless constructor has already set the defaults, so a null
            // element leaves them in place.
            ReadConfiguration(element);
        }

        private void ReadConfiguration(BlockModuleElement element)
        {
            if (element == null)
                return;

            allowedHtml = element.AllowedHtml;
            allowedPre = element.AllowedPre;
            allowedText = element.AllowedText;
        }

        public bool AllowedPre
        {
            get { return allowedPre; }
            set { allowedPre = value; }
        }

        public bool AllowedText
        {
            get { return allowedText; }
            set { allowedText = value; }
        }

        public bool AllowedHtml
        {
            get { return allowedHtml; }
            set { allowedHtml = value; }
        }
    }
}
