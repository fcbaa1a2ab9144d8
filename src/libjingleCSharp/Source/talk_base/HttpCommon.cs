/*
 * Enums that name HTTP concepts: auth outcomes, versions, verbs, status codes, headers and
 * transport errors. Several enums end with a *_LAST alias equal to their final real member, so the
 * range from 0 to that alias covers every member.
 */
using System;

using libjingle.Source.talk_base;

namespace libjingleCSharp.Source.talk_base
{
    internal enum HttpAuthResult
    {
        HAR_RESPONSE, 
        HAR_IGNORE, 
        HAR_CREDENTIALS, 
        HAR_ERROR 
    }

    /* Version 1.0 had no version string. Current BNF (RFC 2616) is specified as:
               HTTP-Version = "HTTP" "/" 1*DIGIT "." 1*DIGIT
    */
    internal enum HttpVersion
    {
        HVER_1_0, 
        HVER_1_1, 
        HVER_UNKNOWN,
        /// <summary>
        /// HVER_LAST equals HVER_UNKNOWN, which is 2.
        /// </summary>
        HVER_LAST = HVER_UNKNOWN
    }

    /* See http://www.w3.org/Protocols/rfc2616/rfc2616-sec9.html */
    internal enum HttpVerb
    {
        HV_GET, //0
        HV_POST,
        HV_PUT,
        HV_DELETE,
        HV_CONNECT,
        HV_HEAD,
        /// <summary>
        /// HV_LAST equals HV_HEAD, which is 5; HV_GET through HV_HEAD form the range 0..5.
        /// </summary>
        HV_LAST = HV_HEAD
    }

    /* See http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html */
    internal enum HttpCode
    {
        /// <summary>
        /// Members carry the real status numbers; default(HttpCode) is 0, which matches no named
        /// member.
        /// </summary>
        HC_OK = 200,
        HC_NON_AUTHORITATIVE = 203,
        HC_NO_CONTENT = 204,
        HC_PARTIAL_CONTENT = 206,
        HC_MULTIPLE_CHOICES = 300,
        HC_MOVED_PERMANENTLY = 301,
        HC_FOUND = 302,
        HC_SEE_OTHER = 303,
        HC_NOT_MODIFIED = 304,
        HC_MOVED_TEMPORARILY = 307,
        HC_BAD_REQUEST = 400,
        HC_UNAUTHORIZED = 401,
        HC_FORBIDDEN = 403,
        HC_NOT_FOUND = 404,
        HC_PROXY_AUTHENTICATION_REQUIRED = 407,
        HC_GONE = 410,
        HC_INTERNAL_SERVER_ERROR = 500,
        HC_NOT_IMPLEMENTED = 501,
        HC_SERVICE_UNAVAILABLE = 503
    }

    /* See http://www.w3.org/Protocols/rfc2616/rfc2616-sec14.html#sec14.10
*/
    internal enum HttpHeader
    {
        HH_AGE,
        HH_CACHE_CONTROL,
        HH_CONNECTION,
        HH_CONTENT_DISPOSITION,
        HH_CONTENT_LENGTH,
        HH_CONTENT_RANGE,
        HH_CONTENT_TYPE,
        HH_COOKIE,
        HH_DATE,
        HH_ETAG,
        HH_EXPIRES,
        HH_HOST,
        HH_IF_MODIFIED_SINCE,
        HH_IF_NONE_MATCH,
        HH_KEEP_ALIVE,
        HH_LAST_MODIFIED,
        HH_LOCATION,
        HH_PROXY_AUTHENTICATE,
        HH_PROXY_AUTHORIZATION,
        HH_PROXY_CONNECTION,
        HH_RANGE,
        HH_SET_COOKIE,
        HH_TE,
        HH_TRAILERS,
        HH_TRANSFER_ENCODING,
        HH_UPGRADE,
        HH_USER_AGENT,
        HH_WWW_AUTHENTICATE, //27
        /// <summary>
        /// An alias for the final header, so HH_AGE through HH_LAST spans every header.
        /// </summary>
        HH_LAST = HH_WWW_AUTHENTICATE
    }

    internal enum HttpError
    {
        /// <summary>
        /// HE_NONE is 0, so a default HttpError means no error.
        /// </summary>
        HE_NONE, 
        HE_PROTOCOL,      
        HE_DISCONNECTED,  
        HE_OVERFLOW,      
        HE_CONNECT_FAILED,
        HE_SOCKET_ERROR,
        HE_SHUTDOWN,      
        HE_OPERATION_CANCELLED,
        HE_AUTH,          
        HE_CERTIFICATE_EXPIRED,
        HE_STREAM,        
        HE_CACHE,         
        HE_DEFAULT        
    }
}
