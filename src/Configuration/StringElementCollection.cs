/*
 * Keyed collection of StringElement entries, each keyed by its Name and edited in configuration
 * through add, remove and clear items. The typed indexers and the Add, Remove and Clear methods
 * wrap the protected base methods so callers can edit the list in code.
 */
using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
    public class StringElementCollection: ConfigurationElementCollection
    {
        public StringElementCollection(): base()
        {
        }
        
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new StringElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((StringElement) element).Name;
        }
        
        /// <summary>
        /// Setting by position removes any element already at that index and inserts the new one
        /// there, so the count stays the same when replacing.
        /// </summary>
        public StringElement this[int index]
        {
            get { return BaseGet(index) as StringElement; }
            
            set
            {
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                base.BaseAdd(index, value);
            }
        }

        /// <summary>
        /// new hides the inherited protected indexer that looks up configuration properties by
        /// name. This one looks up entries by their key instead.
        /// </summary>
        public new StringElement this[string name]
        {
            get { return BaseGet(name) as StringElement; }
        }

        public int IndexOf(StringElement element)
        {
            return BaseIndexOf(element);
        }

        public void Add(StringElement element)
        {
            BaseAdd(element);
        }

        /// <summary>
        /// Passes false for throwIfExists, so adding an entry whose name is already present does
        /// not raise an exception.
        /// </summary>
        protected override void BaseAdd(ConfigurationElement element)
        {
            BaseAdd(element, false);
        }

        public void Remove(StringElement element)
        {
            // Looks the element up first and removes by its name only when found, so removing an
            // entry that is not in the list does nothing.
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
