/*
 * Holds three CSS class names: a box class that starts empty, and left and right classes that
 * start as "left" and "right".
 */
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
    public class ImageDescriptionModule
    {
        private string boxClass;
        private string leftClass;
        private string rightClass;

        public ImageDescriptionModule(ImageDescriptionModuleElement element) : this()
        {
            ReadConfiguration(element);
        }

        public ImageDescriptionModule()
        {
            boxClass = string.Empty;
            leftClass = "left";
            rightClass = "right";
        }

        private void ReadConfiguration(ImageDescriptionModuleElement element)
        {
            // Only a null element keeps "left" and "right". Any element replaces all three, and
            // its attribute defaults are empty strings, so an element with no attributes set
            // leaves both side classes empty.
            if (element != null)
            {
                boxClass = element.BoxClass;
                leftClass = element.LeftClass;
                rightClass = element.RightClass;
            }
        }

        public string BoxClass
        {
            get { return boxClass; }
            set { boxClass = value; }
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
    }
}
