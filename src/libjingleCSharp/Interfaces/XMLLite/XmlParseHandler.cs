/*
 * Callbacks for a streaming XML parser: element start with string-to-string attributes, element
 * end, text runs with a length, and errors. Each callback receives the parse context.
 */
using System.Collections.Generic;
using libjingleCSharp.Source.XMLLite;

namespace libjingleCSharp.Interfaces.XMLLite
{
	public interface XmlParseHandler
	{
		void StartElement(XmlParseContext pctx, string name, Dictionary<string, string> atts);

		void EndElement(XmlParseContext pctx, string name);

		void CharacterData(XmlParseContext pctx, string text, int len);

		void Error(XmlParseContext pctx, XML_Error errorCode);
	}
}
