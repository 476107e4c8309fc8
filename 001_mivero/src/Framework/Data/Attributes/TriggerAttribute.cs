/*
 * Names a trigger on a mapped class, together with its type and event strings.
 */
using System;

namespace MiveRo.Framework.Data.Attributes
{
    /// <summary>
    /// AllowMultiple lets one class declare several triggers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = true,
    Inherited = false)]
    public class TriggerAttribute : Attribute
    {
        public string Name
        {
            get;
            set;
        }

        public string TriggerType
        {
            get;
            set;
        }

        public string TriggerEvent
        {
            get;
            set;
        }
    }
}
