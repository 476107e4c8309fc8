/*
 * Kinds of persistence operation (create, update, delete), visible only inside this assembly.
 */
namespace MiveRo.Framework.Business
{
    internal enum OperationType
    {
        Create,
        Update,
        Delete,
    }
}
