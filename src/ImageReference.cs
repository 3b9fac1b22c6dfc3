/*
 * A Reference rendered as [*name*] whose alt text becomes the modifier's tooltip, with an empty
 * title.
 */
namespace Fennelio.TexyNet
{
    public class ImageReference : Reference
    {
        public ImageReference(string name, string url, string alt) : base(name, url, string.Empty, alt)
        {
        }

        protected override string OutputPattern
        {
            // Skips {2}, the always-empty title. For example, name logo, url a.png and alt Logo
            // give "[*logo*]: a.png .(Logo)".
            get { return "[*{0}*]: {1}{3}"; }
        }
    }
}
