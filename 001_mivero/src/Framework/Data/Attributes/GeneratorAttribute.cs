/*
 * Attribute for a property, at most once each, holding a ColumnGeneratorType and a generator name.
 */
using System;

namespace MiveRo.Framework.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GeneratorAttribute : System.Attribute
    {
        public ColumnGeneratorType Type { get; set; }

        public string Name { get; set; }
    }
}
