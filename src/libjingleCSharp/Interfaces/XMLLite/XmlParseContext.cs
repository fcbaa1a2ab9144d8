/*
 * Parser context that resolves qualified names, for attributes or not, and carries an error.
 */
using libjingleCSharp.Source.XMLLite;
namespace libjingleCSharp.Interfaces.XMLLite
{
	public interface XmlParseContext
	{
		QName ResolveQName(string qname, bool isAttr);

		XML_Error RaiseError { get; set; }
	}
}
