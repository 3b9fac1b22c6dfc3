/*
 * Holds image settings (two root paths, left and right CSS classes, a default alt text) and a list
 * of references. The settings start as empty strings, except the classes, which start as "left"
 * and "right". A non-null ImageModuleElement overwrites all five settings. The reference list is
 * created once per instance and has no setter, so callers add to it through the References
 * property.
 */
using System.Collections.Generic;
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
    public class ImageModule
    {
        private string root;
        private string linkedRoot;
        private string leftClass;
        private string rightClass;
        private string defaultAlt;
        private IList<Reference> references;

        public ImageModule(ImageModuleElement element) : this()
        {
            ReadConfiguration(element);
        }

        public ImageModule()
        {
            root = string.Empty;
            linkedRoot = string.Empty;
            leftClass = "left";
            rightClass = "right";
            defaultAlt = string.Empty;
            // The list starts empty and is never reassigned. The References getter returns this
            // same instance, so callers' edits go straight into the module.
            references = new List<Reference>();
        }

        private void ReadConfiguration(ImageModuleElement element)
        {
            // A null element keeps the defaults. Otherwise even unset attributes replace them,
            // since the element's defaults are empty strings.
            if (element == null)
                return;
            root = element.Root;
            linkedRoot = element.LinkedRoot;
            leftClass = element.LeftClass;
            rightClass = element.RightClass;
            defaultAlt = element.DefaultAlt;
        }

        public IList<Reference> References
        {
            get { return references; }
        }

        public string Root
        {
            get { return root; }
            set { root = value; }
        }

        public string LinkedRoot
        {
            get { return linkedRoot; }
            set { linkedRoot = value; }
        }

        public string LeftClass
        {
            get { return leftClass; }
            set { leftClass = value; }
        }

        public string RightClass
        {
            get { return rightClass; }
            set { rightClass = value; }
        }

        public string DefaultAlt
        {
            get { return defaultAlt; }
            set { defaultAlt = value; }
        }
    }
}
