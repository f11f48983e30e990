using System;
using System.Collections.Generic;
using System.Globalization;

namespace PelbeRix
{
	public class HtmlAttributeCollection : List<HtmlAttribute>
	{
		private HtmlElement element;

		internal HtmlAttributeCollection(HtmlElement element)
		{
			this.element = element;
		}

		public bool Contains(string name)
		{
            return (this.IndexOf(name) > -1);
		}

		/// <summary>
		/// Names compare case-insensitively with the invariant culture. With duplicate names the
		/// first wins; -1 means the name is absent.
		/// </summary>
		public int IndexOf(string name)
		{
			for (int i = 0; i < this.Count; i++)  
			{
				if (String.Compare(name, this[i].Name, true, CultureInfo.InvariantCulture) == 0)  
				{
					return i;
				}
			}
			return -1;
		}

		public HtmlAttribute this[string name]
		{
			get 
			{
				int index = this.IndexOf(name);
				// Returns null for a missing name, unlike the int indexer, which throws.
				return (index > -1) ? this[index] : null;
			}
		}

		public HtmlElement HtmlElement
		{
			get
			{
				return element;
			}
		}
	}
}
