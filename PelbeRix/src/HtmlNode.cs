using System;
using System.Text;

namespace PelbeRix
{
    /// <summary>
    /// A node of a parsed page: an element, a text or a comment. Html gives the node back as it
    /// stood in the source.
    /// </summary>
    public abstract class HtmlNode
    {
        protected HtmlElement parent;

        public HtmlElement Parent
        {
            get { return parent; }
        }

        internal void SetParent(HtmlElement parent)
        {
            this.parent = parent;
        }

        // The following sibling, or null for the last child and for top-level nodes.
        public HtmlNode Next
        {
            get
            {
                if (parent == null)
                    return null;
                int index = parent.Nodes.IndexOf(this);
                return (index > -1 && index + 1 < parent.Nodes.Count) ? parent.Nodes[index + 1] : null;
            }
        }

        public virtual HtmlNode FirstChild
        {
            get { return null; }
        }

        public bool IsElement()
        {
            return this is HtmlElement;
        }

        public abstract string Html { get; }

        public override string ToString()
        {
            return Html;
        }
    }

    public class HtmlText : HtmlNode
    {
        private string text;

        public HtmlText(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }

        public override string Html
        {
            get { return text; }
        }
    }

    /// <summary>
    /// A comment, or any other markup that is not an element (doctype, processing instruction).
    /// </summary>
    public class HtmlComment : HtmlNode
    {
        private string source;

        public HtmlComment(string source)
        {
            this.source = source;
        }

        public override string Html
        {
            get { return source; }
        }
    }

    public class HtmlElement : HtmlNode
    {
        private string name;
        private string startTag;
        private HtmlAttributeCollection attributes;
        private HtmlNodeCollection nodes;

        // The end tag as written in the source; null when the element was closed implicitly.
        internal string EndTag;

        public HtmlElement(string name, string startTag)
        {
            this.name = name;
            this.startTag = startTag;
            attributes = new HtmlAttributeCollection(this);
            nodes = new HtmlNodeCollection(this);
        }

        public string Name
        {
            get { return name; }
        }

        public HtmlAttributeCollection Attributes
        {
            get { return attributes; }
        }

        public HtmlNodeCollection Nodes
        {
            get { return nodes; }
        }

        public override HtmlNode FirstChild
        {
            get { return nodes.Count > 0 ? nodes[0] : null; }
        }

        // The text of every descendant text node, in order, with entities left as they are.
        public string Text
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                AppendText(builder);
                return builder.ToString();
            }
        }

        private void AppendText(StringBuilder builder)
        {
            foreach (HtmlNode node in nodes)
            {
                if (node is HtmlText)
                    builder.Append(((HtmlText)node).Text);
                else if (node is HtmlElement)
                    ((HtmlElement)node).AppendText(builder);
            }
        }

        public override string Html
        {
            get
            {
                StringBuilder builder = new StringBuilder(startTag);
                foreach (HtmlNode node in nodes)
                    builder.Append(node.Html);
                if (EndTag != null)
                    builder.Append(EndTag);
                return builder.ToString();
            }
        }
    }

    public class HtmlAttribute
    {
        private string name;
        private string value;

        public HtmlAttribute(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
        }

        // The value as written, without its quotes and with entities not decoded.
        public string Value
        {
            get { return value; }
        }
    }
}
