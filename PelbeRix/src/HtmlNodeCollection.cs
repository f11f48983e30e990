/*
 * A list of HtmlNode that, when it belongs to an element, sets that element as the parent of every
 * node passed to its own Add, Insert and indexer setter. It also searches the element tree by tag
 * name, by attribute presence, or by attribute name and value. Results are gathered in new
 * collections with no parent, so collecting nodes into a result does not change their parents.
 * Searches run depth-first: each matching element comes before the matches found beneath it, and
 * the overloads without a flag search recursively.
 */
using System;
using System.Collections.Generic;

namespace PelbeRix
{    
    public class HtmlNodeCollection : List<HtmlNode>
    {
        /// <summary>
        /// Null for the result collections made by the searches; nodes added to those keep their
        /// existing parent.
        /// </summary>
        private HtmlElement parent;

        internal HtmlNodeCollection(HtmlElement parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Rejects null. IndexOf returns the first occurrence, so if the node was already in the
        /// list, the earlier index is returned rather than the new last one.
        /// </summary>
        public int Add(HtmlNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            if (this.parent != null)
                node.SetParent(this.parent);

            base.Add(node);
            return IndexOf(node);
        }

        public void Insert(int index, HtmlNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            if (this.parent != null)
                node.SetParent(this.parent);

            base.Insert(index, node);
        }

        /// <summary>
        /// Hides the List indexer with new, so the setter's null check and SetParent run only when
        /// the collection is used through this type, not through a List&lt;HtmlNode&gt; reference.
        /// </summary>
        public new HtmlNode this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if (parent != null)
                    value.SetParent(parent);

                base[index] = value;
            }
        }

        /// <summary>
        /// Searches direct children only and returns the first element whose name matches ignoring
        /// case, or null when none does.
        /// </summary>
        public HtmlNode this[string name]
        {
            get
            {
                HtmlNodeCollection nodes = GetByName(name, false);
                if (nodes.Count > 0)
                    return nodes[0];
                return null;
            }
        }

        public HtmlNodeCollection GetByName(string name)
        {
            return GetByName(name, true);
        }

        /// <summary>
        /// Names are compared ignoring case with the invariant culture, and only elements are
        /// tested or searched. The recursive step runs whether or not the element itself matched,
        /// so searching "div" in &lt;div&gt;&lt;DIV/&gt;&lt;/div&gt; returns both, the outer one
        /// first.
        /// </summary>
        public HtmlNodeCollection GetByName(string name, bool recursive)
        {
            HtmlNodeCollection rv = new HtmlNodeCollection(null);

            foreach (HtmlNode node in this)
            {
                HtmlElement element = node as HtmlElement;
                if (element != null)
                {
                    if (String.Compare(element.Name, name, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        rv.Add(node);

                    if (recursive)
                        foreach (HtmlNode rn in element.Nodes.GetByName(name, true))
                            rv.Add(rn);
                }
            }
            return rv;
        }

        public HtmlNodeCollection FindByAttributeName(string attributeName)
        {
            return FindByAttributeName(attributeName, true);
        }

        public HtmlNodeCollection FindByAttributeName(string attributeName, bool recursive)
        {
            HtmlNodeCollection coll = new HtmlNodeCollection(null);
            foreach (HtmlNode node in this)
            {
                HtmlElement element = node as HtmlElement;
                if (element != null)
                {
                    // Only tests whether the attribute is present; its value is ignored.
                    if (element.Attributes.Contains(attributeName))
                        coll.Add(node);

                    if (recursive)
                        foreach (HtmlNode child in element.Nodes.FindByAttributeName(attributeName, true))
                            coll.Add(child);
                }
            }
            return coll;
        }

        public HtmlNodeCollection FindByAttributeNameValue(string attributeName, string attributeValue)
        {
            return FindByAttributeNameValue(attributeName, attributeValue, true);
        }

        public HtmlNodeCollection FindByAttributeNameValue(string attributeName, string attributeValue, bool recursive)
        {
            HtmlNodeCollection coll = new HtmlNodeCollection(null);

            foreach (HtmlNode node in this)
            {
                HtmlElement element = node as HtmlElement;
                if (element != null)
                {
                    // A missing attribute gives null and is skipped. The value is compared
                    // ignoring case, so "Main" matches "main".
                    HtmlAttribute att = element.Attributes[attributeName];
                    if (att != null)
                        if (String.Compare(att.Value, attributeValue, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                            coll.Add(node);

                    if (recursive)
                        foreach (HtmlNode child in element.Nodes.FindByAttributeNameValue(attributeName, attributeValue, true))
                            coll.Add(child);
                }
            }
            return coll;
        }
    }


}
