/*
 * Error and status codes for the XML parsing layer, kept as plain enums whose integer values come
 * from member order or from explicit assignments.
 */
namespace libjingleCSharp.Source.XMLLite
{
    public enum XML_Error
    {
        /// <summary>
        /// First member, so it is 0 and also the value of default(XML_Error).
        /// </summary>
        XML_ERROR_NONE,
        XML_ERROR_NO_MEMORY,
        XML_ERROR_SYNTAX,
        XML_ERROR_NO_ELEMENTS,
        XML_ERROR_INVALID_TOKEN,
        XML_ERROR_UNCLOSED_TOKEN,
        XML_ERROR_PARTIAL_CHAR,
        XML_ERROR_TAG_MISMATCH,
        XML_ERROR_DUPLICATE_ATTRIBUTE,
        XML_ERROR_JUNK_AFTER_DOC_ELEMENT,
        XML_ERROR_PARAM_ENTITY_REF,
        XML_ERROR_UNDEFINED_ENTITY,
        XML_ERROR_RECURSIVE_ENTITY_REF,
        XML_ERROR_ASYNC_ENTITY,
        XML_ERROR_BAD_CHAR_REF,
        XML_ERROR_BINARY_ENTITY_REF,
        XML_ERROR_ATTRIBUTE_EXTERNAL_ENTITY_REF,
        XML_ERROR_MISPLACED_XML_PI,
        XML_ERROR_UNKNOWN_ENCODING,
        XML_ERROR_INCORRECT_ENCODING,
        XML_ERROR_UNCLOSED_CDATA_SECTION,
        XML_ERROR_EXTERNAL_ENTITY_HANDLING,
        XML_ERROR_NOT_STANDALONE,
        XML_ERROR_UNEXPECTED_STATE,
        XML_ERROR_ENTITY_DECLARED_IN_PE,
        XML_ERROR_FEATURE_REQUIRES_XML_DTD,
        XML_ERROR_CANT_CHANGE_FEATURE_ONCE_PARSING,
        XML_ERROR_UNBOUND_PREFIX,
        XML_ERROR_UNDECLARING_PREFIX,
        XML_ERROR_INCOMPLETE_PE,
        XML_ERROR_XML_DECL,
        XML_ERROR_TEXT_DECL,
        XML_ERROR_PUBLICID,
        XML_ERROR_SUSPENDED,
        XML_ERROR_NOT_SUSPENDED,
        XML_ERROR_ABORTED,
        XML_ERROR_FINISHED,
        XML_ERROR_SUSPEND_PE,
        XML_ERROR_RESERVED_PREFIX_XML,
        XML_ERROR_RESERVED_PREFIX_XMLNS,
        /// <summary>
        /// Each code above takes its integer from its position, so inserting or reordering members
        /// changes the numbers of every later code.
        /// </summary>
        XML_ERROR_RESERVED_NAMESPACE_URI
    };

    /// <summary>
    /// With no access modifier this enum is internal to the assembly, unlike XML_Error; its values
    /// are explicit, so XML_STATUS_ERROR is 0 and is also the default value.
    /// </summary>
    enum XML_Status
    {
        XML_STATUS_ERROR = 0,
        XML_STATUS_OK = 1,
        XML_STATUS_SUSPENDED = 2,
    };
}
