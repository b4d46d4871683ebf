/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface ICodeEntity
    {
    }
}
