using System.IO;
using System.Text;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class HtmlParserTests
    {
        const string Page = "<html><body><ul class=\"list\"><li>One &amp; two<li><a href='/shows/lost' title=\"Lost\">Lost</a><br>next</ul><!-- note --><p>end</body></html>";

        static HtmlDocument Parse(string html)
        {
            return HtmlDocument.Create(new MemoryStream(Encoding.UTF8.GetBytes(html)));
        }

        [Fact]
        public void NestsTagsClosesUnclosedOnesAndGivesBackTheSource()
        {
            HtmlDocument doc = Parse(Page);

            Assert.Equal(Page, doc.Html);
            HtmlElement html = (HtmlElement)doc.Nodes[0];
            HtmlElement body = (HtmlElement)html.FirstChild;
            HtmlElement ul = (HtmlElement)body.FirstChild;
            Assert.Equal("ul", ul.Name);
            Assert.Equal(2, ul.Nodes.Count);

            HtmlElement first = (HtmlElement)ul.Nodes[0];
            HtmlElement second = (HtmlElement)first.Next;
            Assert.Equal("One &amp; two", first.Text);
            Assert.Same(ul, second.Parent);

            HtmlElement a = (HtmlElement)second.FirstChild;
            Assert.Equal("/shows/lost", a.Attributes["href"].Value);
            Assert.Equal("title", a.Attributes[1].Name);
            Assert.Equal("Lost", a.Attributes["title"].Value);
            HtmlElement br = (HtmlElement)a.Next;
            Assert.Equal("br", br.Name);
            Assert.Empty(br.Nodes);
            Assert.Equal("next", br.Next.Html);

            Assert.IsType<HtmlComment>(ul.Next);
            HtmlElement p = (HtmlElement)ul.Next.Next;
            Assert.Equal("end", p.Text);
            Assert.Single(doc.Nodes.GetByName("a"));
            Assert.Single(doc.Nodes.FindByAttributeNameValue("href", "/shows/lost"));
        }
    }
}
