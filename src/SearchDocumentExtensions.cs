/*
 * Converts a search document's Original value into a typed object by serializing it to JSON text
 * and deserializing that text as T.
 */
using System.Text.Json;

namespace GALREVAN.SearchService.Entities
{
    public static class SearchDocumentExtensions
    {
        public static T ConvertOriginal<T>(this SearchDocument searchDocument)
        {
            var objString = JsonSerializer.Serialize(searchDocument.Original);
            // Case-insensitive matching lets JSON keys bind to properties whose names differ only
            // in letter case.
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return JsonSerializer.Deserialize<T>(objString, options);
        }
    }
}
