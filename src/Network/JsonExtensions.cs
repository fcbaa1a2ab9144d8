/*
 * Turns JSON text into plain .NET objects, which the server data classes then read by key and
 * convert.
 */
using System.Collections.Generic;
using System.Text.Json;

public static class JsonExtensions
{
    /// <summary>
    /// Reads a JSON object into dictionaries, lists, strings, longs, doubles, bools and nulls.
    /// </summary>
    public static Dictionary<string, object> DictionaryFromJson(this string json)
    {
        // The whole tree is converted while the document is still open, because JsonElement values
        // cannot be used after it is disposed. The result holds only new collections and strings.
        using (JsonDocument document = JsonDocument.Parse(json))
        {
            // A root that is not an object, such as an array, makes this cast throw
            // InvalidCastException.
            return (Dictionary<string, object>)ToObject(document.RootElement);
        }
    }

    private static object ToObject(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                var dictionary = new Dictionary<string, object>();
                foreach (JsonProperty property in element.EnumerateObject())
                {
                    // If a key appears twice, the later value replaces the earlier one.
                    dictionary[property.Name] = ToObject(property.Value);
                }
                return dictionary;
            case JsonValueKind.Array:
                var list = new List<object>();
                foreach (JsonElement item in element.EnumerateArray())
                {
                    list.Add(ToObject(item));
                }
                return list;
            case JsonValueKind.String:
                return element.GetString();
            case JsonValueKind.Number:
                // A number that fits in a long becomes a long, otherwise a double: 3 becomes 3L
                // and 2.5 becomes 2.5.
                long whole;
                if (element.TryGetInt64(out whole))
                {
                    return whole;
                }
                return element.GetDouble();
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            default:
                // JSON null ends up here and becomes null.
                return null;
        }
    }
}
