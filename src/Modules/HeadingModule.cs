/*
 * Holds heading options: two flags that start true, and two integers, top and balancing, that
 * start at 1. A non-null HeadingModuleElement overwrites all four, and the public setters accept
 * any value with no range checks.
 */
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
    public class HeadingModule
    {
        private bool allowedSurrounded;
        private bool allowedUnderlined;
        private int top;
        private int balancing;

        public HeadingModule()
        {
            allowedSurrounded = true;
            allowedUnderlined = true;
            top = 1;
            balancing = 1;
        }

        public HeadingModule(HeadingModuleElement element): this()
        {
            ReadConfiguration(element);
        }

        private void ReadConfiguration(HeadingModuleElement element)
        {
            // A null element keeps the defaults from the chained constructor. These defaults agree
            // with the element's attribute defaults, so an element with no attributes set changes
            // nothing.
            if (element == null)
                return;

            allowedSurrounded = element.AllowedSurrounded;
            allowedUnderlined = element.AllowedUnderlined;
            top = element.Top;
            balancing = element.Balancing;
        }

        public bool AllowedSurrounded
        {
            get { return allowedSurrounded; }
            set { allowedSurrounded = value; }
        }

        public bool AllowedUnderlined
        {
            get { return allowedUnderlined; }
            set { allowedUnderlined = value; }
        }

        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        public int Balancing
        {
            get { return balancing; }
            set { balancing = value; }
        }
    }
}
