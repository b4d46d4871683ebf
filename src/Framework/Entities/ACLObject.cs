/*
 * Declares an empty class that SearchDocumentRoot uses as a property type.
 */
namespace GALREVAN.Framework.Entities
{
    public class ACLObject
    {
    }
}
