using System;
using System.Collections.Generic;
using System.IO;

namespace PelbeRix
{
    /// <summary>
    /// Turns a page into elements, texts and comments. Elements nest by their tags; void tags get
    /// no children, an end tag also closes the elements left open inside it, and tags such as li,
    /// p, tr and td close an open sibling of their kind. Nothing is decoded or rewritten, so the
    /// nodes' Html together give back the source.
    /// </summary>
    public class HtmlParser
    {
        static readonly string[] voidTags = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "track", "wbr" };
        static readonly string[] rawTextTags = { "script", "style", "textarea", "title" };

        // An opening tag of the key closes an open element named in the first list, unless one
        // of the second list stands nearer.
        static readonly Dictionary<string, string[][]> implicitClose = new Dictionary<string, string[][]>
        {
            { "li", new[] { new[] { "li" }, new[] { "ul", "ol", "menu" } } },
            { "dt", new[] { new[] { "dt", "dd" }, new[] { "dl" } } },
            { "dd", new[] { new[] { "dt", "dd" }, new[] { "dl" } } },
            { "option", new[] { new[] { "option" }, new[] { "select", "datalist" } } },
            { "p", new[] { new[] { "p" }, new[] { "div", "td", "th", "li", "body", "table" } } },
            { "tr", new[] { new[] { "tr", "td", "th" }, new[] { "table", "thead", "tbody", "tfoot" } } },
            { "td", new[] { new[] { "td", "th" }, new[] { "tr", "table" } } },
            { "th", new[] { new[] { "td", "th" }, new[] { "tr", "table" } } },
            { "thead", new[] { new[] { "thead", "tbody", "tfoot", "tr", "td", "th" }, new[] { "table" } } },
            { "tbody", new[] { new[] { "thead", "tbody", "tfoot", "tr", "td", "th" }, new[] { "table" } } },
            { "tfoot", new[] { new[] { "thead", "tbody", "tfoot", "tr", "td", "th" }, new[] { "table" } } },
        };

        public static HtmlNodeCollection Parse(Stream stream)
        {
            return Parse(new StreamReader(stream));
        }

        public static HtmlNodeCollection Parse(StreamReader reader)
        {
            return Parse(reader.ReadToEnd());
        }

        public static HtmlNodeCollection Parse(string html)
        {
            HtmlNodeCollection top = new HtmlNodeCollection(null);
            List<HtmlElement> open = new List<HtmlElement>();
            int pos = 0;

            while (pos < html.Length)
            {
                int lt = html.IndexOf('<', pos);
                int end = (lt < 0) ? -1 : MarkupEnd(html, lt);
                if (end < 0)
                {
                    // No more markup: the rest is text.
                    Append(top, open, new HtmlText(html.Substring(pos)));
                    break;
                }
                if (lt > pos)
                    Append(top, open, new HtmlText(html.Substring(pos, lt - pos)));

                string markup = html.Substring(lt, end - lt);
                pos = end;

                if (markup.StartsWith("<!") || markup.StartsWith("<?"))
                {
                    Append(top, open, new HtmlComment(markup));
                }
                else if (markup[1] == '/')
                {
                    string name = TagName(markup, 2);
                    int index = open.FindLastIndex(e => e.Name == name);
                    // An end tag with no open element of its name is dropped.
                    if (index > -1)
                    {
                        open[index].EndTag = markup;
                        open.RemoveRange(index, open.Count - index);
                    }
                }
                else
                {
                    string name = TagName(markup, 1);
                    string[][] closes;
                    if (implicitClose.TryGetValue(name, out closes))
                    {
                        for (int i = open.Count - 1; i >= 0; i--)
                        {
                            if (Array.IndexOf(closes[1], open[i].Name) > -1)
                                break;
                            if (Array.IndexOf(closes[0], open[i].Name) > -1)
                            {
                                open.RemoveRange(i, open.Count - i);
                                break;
                            }
                        }
                    }

                    HtmlElement element = new HtmlElement(name, markup);
                    ReadAttributes(markup, 1 + name.Length, element.Attributes);
                    Append(top, open, element);

                    if (Array.IndexOf(rawTextTags, name) > -1 && !markup.EndsWith("/>"))
                    {
                        // Everything up to the matching end tag is one text.
                        int close = html.IndexOf("</" + name, pos, StringComparison.OrdinalIgnoreCase);
                        int closeEnd = (close < 0) ? -1 : html.IndexOf('>', close);
                        if (closeEnd < 0)
                            close = closeEnd = html.Length - 1;
                        if (close > pos)
                            element.Nodes.Add(new HtmlText(html.Substring(pos, close - pos)));
                        if (closeEnd > close)
                            element.EndTag = html.Substring(close, closeEnd + 1 - close);
                        pos = closeEnd + 1;
                    }
                    else if (Array.IndexOf(voidTags, name) < 0 && !markup.EndsWith("/>"))
                    {
                        open.Add(element);
                    }
                }
            }
            return top;
        }

        private static void Append(HtmlNodeCollection top, List<HtmlElement> open, HtmlNode node)
        {
            if (open.Count > 0)
                open[open.Count - 1].Nodes.Add(node);
            else
                top.Add(node);
        }

        // The index just past the markup that starts at lt, or -1 when lt starts no markup.
        private static int MarkupEnd(string html, int lt)
        {
            if (lt + 1 >= html.Length)
                return -1;
            char c = html[lt + 1];
            if (html.Substring(lt).StartsWith("<!--"))
            {
                int close = html.IndexOf("-->", lt + 4);
                return (close < 0) ? html.Length : close + 3;
            }
            if (c == '!' || c == '?' || c == '/' || char.IsLetter(c))
            {
                // Quoted attribute values may hold '>'.
                char quote = '\0', previous = '\0';
                for (int i = lt + 1; i < html.Length; i++)
                {
                    char ch = html[i];
                    if (quote != '\0')
                    {
                        if (ch == quote)
                            quote = previous = '\0';
                        continue;
                    }
                    if ((ch == '"' || ch == '\'') && previous == '=')
                        quote = ch;
                    else if (ch == '>')
                        return i + 1;
                    if (!char.IsWhiteSpace(ch))
                        previous = ch;
                }
                return html.Length;
            }
            return -1;
        }

        private static string TagName(string markup, int start)
        {
            int i = start;
            while (i < markup.Length && !char.IsWhiteSpace(markup[i]) && markup[i] != '>' && markup[i] != '/')
                i++;
            return markup.Substring(start, i - start).ToLowerInvariant();
        }

        private static void ReadAttributes(string markup, int pos, HtmlAttributeCollection attributes)
        {
            int end = markup.Length - 1;
            while (pos < end)
            {
                while (pos < end && (char.IsWhiteSpace(markup[pos]) || markup[pos] == '/'))
                    pos++;
                int start = pos;
                while (pos < end && !char.IsWhiteSpace(markup[pos]) && markup[pos] != '=' && markup[pos] != '>' && !(markup[pos] == '/' && pos + 1 == end))
                    pos++;
                if (pos == start)
                    break;
                string name = markup.Substring(start, pos - start);
                string value = "";

                int look = pos;
                while (look < end && char.IsWhiteSpace(markup[look]))
                    look++;
                if (look < end && markup[look] == '=')
                {
                    pos = look + 1;
                    while (pos < end && char.IsWhiteSpace(markup[pos]))
                        pos++;
                    if (pos < end && (markup[pos] == '"' || markup[pos] == '\''))
                    {
                        char quote = markup[pos];
                        int close = markup.IndexOf(quote, pos + 1);
                        if (close < 0 || close > end)
                            close = end;
                        value = markup.Substring(pos + 1, close - pos - 1);
                        pos = close + 1;
                    }
                    else
                    {
                        start = pos;
                        while (pos < end && !char.IsWhiteSpace(markup[pos]) && markup[pos] != '>')
                            pos++;
                        value = markup.Substring(start, pos - start);
                    }
                }
                attributes.Add(new HtmlAttribute(name, value));
            }
        }
    }
}
