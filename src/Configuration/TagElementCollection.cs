/*
 * Keyed collection of TagElement entries, keyed by tag name and edited in configuration through
 * add, remove and clear items. Its members work the same way as in StringElementCollection, with
 * TagElement in place of StringElement.
 */
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class TagElementCollection : ConfigurationElementCollection
    {
        public TagElementCollection()
            : base()
        {
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new TagElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((TagElement)element).Name;
        }

        /// <summary>
        /// Replacing by index removes the current occupant first, then inserts at that same
        /// position.
        /// </summary>
        public TagElement this[int index]
        {
            get { return BaseGet(index) as TagElement; }

            set
            {
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                base.BaseAdd(index, value);
            }
        }

        public new TagElement this[string name]
        {
            get { return BaseGet(name) as TagElement; }
        }

        public int IndexOf(TagElement element)
        {
            return BaseIndexOf(element);
        }

        public void Add(TagElement element)
        {
            BaseAdd(element);
        }

        /// <summary>
        /// throwIfExists is false, so a second entry with the same tag name does not raise an
        /// exception.
        /// </summary>
        protected override void BaseAdd(ConfigurationElement element)
        {
            BaseAdd(element, false);
        }

        /// <summary>
        /// Removes by name only if the element is found, so removing an unknown tag does nothing.
        /// </summary>
        public void Remove(TagElement element)
        {
            if (BaseIndexOf(element) >= 0)
                BaseRemove(element.Name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }
}
