/*
 * Validation result severities, ascending from Information (0) to Critical (3).
 */
namespace MiveRo.Framework.Business.Logic
{
    public enum ValidatingResultLevel
    {
        Information,
        Warning,
        Error,
        Critical,
    }
}
