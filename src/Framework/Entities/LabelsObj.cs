/*
 * Declares an empty class that SearchDocumentRoot uses as a list element type.
 */
namespace GALREVAN.Framework.Entities
{
    public class LabelsObj
    {
    }
}
