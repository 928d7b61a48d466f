/*
 * Converts plain text to HTML and records HtmlMapping spans that mark which output ranges are
 * markup and which are plain text. Email addresses, @mentions and links become anchors, and every
 * other word is HTML-encoded. The text is split into lines on "\n" and into words on spaces, with
 * empty entries dropped, so repeated spaces and blank lines collapse. Words are rejoined with
 * single spaces and lines with <br>.
 */
using System;
using System.Collections.Generic;

namespace Zendelix.Helpers
{
	public static class LinkHelper
	{
		public static string GetHtml(string text)
		{
			var list = new List<HtmlMapping>();
			// The span list built here is dropped; only the string is returned.
			return GetHtml(text, ref list);
		}

		public static string GetHtml(string text, ref List<HtmlMapping> tagsList)
		{
			// Null input returns null and adds nothing to tagsList.
			if (text == null)
				return null;
			string[] singleStringBlocks = text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
			string NewTextString = string.Empty;
			// prevPos is the offset in NewTextString where the next element starts.
			int prevPos = 0;
			for (int i = 0; i < singleStringBlocks.Length; ++i)
			{
				string[] containers = singleStringBlocks[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
				for (int j = 0; j < containers.Length; ++j)
				{
					string container = containers[j];
					string elem = null;
					// Emails are checked first, then mentions, then links, so an email-shaped word
					// is never treated as a mention or link.
					if (ValidationHelper.ValidateEmail(container))
					{
						elem = string.Format("<a href=\"mailto:{0}\">{0}</a>", container);
						tagsList.Add(new HtmlMapping { Start = prevPos, Length = elem.Length, IsHtml = true });
					}
					else if (container.StartsWith("@") && ValidationHelper.ValidateUsername(container.Substring(1, container.Length - 1), true))
					{
						// Trailing NameEndingChars stay outside the anchor; for example, if ',' is
						// one, "@bob," gives username "bob", mention "@bob" and ending ",".
						string username = container.Substring(1, container.Length - 1).TrimEnd(ValidationHelper.NameEndingChars);
						string mention = container.TrimEnd(ValidationHelper.NameEndingChars);
						string ending = container.Substring(mention.Length);
						elem = string.Format("<a href=\"user://{0}\">{1}</a>{2}", username, mention, ending);
						tagsList.Add(new HtmlMapping { Start = prevPos, Length = elem.Length - ending.Length, IsHtml = true });
						// The stripped ending gets its own non-HTML span after the anchor.
						tagsList.Add(new HtmlMapping { Start = prevPos + (elem.Length - ending.Length), Length = ending.Length, IsHtml = false });
					}
					else if (ValidationHelper.ValidateLink(container))
					{
						string http = container;
						if (http.StartsWith("www"))
							http = http.Insert(0, "http://");

						elem = string.Format("<a href=\"{0}\">{1}</a>", http, container);
						tagsList.Add(new HtmlMapping { Start = prevPos, Length = elem.Length, IsHtml = true });
					}
					else
					{
						// Encoding keeps characters such as '<' and '&' from acting as markup; the
						// span uses the encoded length.
						elem = System.Net.WebUtility.HtmlEncode(container);
						tagsList.Add(new HtmlMapping { Start = prevPos, Length = elem.Length, IsHtml = false });
					}

					NewTextString += elem + " ";
					prevPos = NewTextString.Length;
					// Every separator space except the last is mapped as plain. For "a\nb", the
					// spans are "a"(0,1), space(1,1), <br>(2,4) and "b"(6,1), and the result is "a
					// <br>b".
					if (j != containers.Length - 1 || i != singleStringBlocks.Length - 1)
						tagsList.Add(new HtmlMapping { Start = prevPos - 1, Length = 1, IsHtml = false });
				}
				if (i < singleStringBlocks.Length - 1)
				{
					string br = "<br>";
					NewTextString += br;
					tagsList.Add(new HtmlMapping { Start = prevPos, Length = br.Length, IsHtml = true });
					prevPos = NewTextString.Length;
				}
			}

			// This drops the final trailing space, which has no span.
			NewTextString = NewTextString.Trim();

			return NewTextString;
		}
	}

	/// <summary>
	/// Start and Length are character offsets into the returned string; IsHtml is true for markup.
	/// </summary>
	public struct HtmlMapping
	{
		public int Start { get; set; }
		public int Length { get; set; }
		public bool IsHtml { get; set; }
	}
}
