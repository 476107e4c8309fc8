using System;

namespace MiveRo.Framework.Business.Attributes;

/// <summary>
/// Přejmenuje ColumnHeader pro control který s tímto atributem pracuje
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class GridColumnAttribute : Attribute
{
    /// <summary>
    /// Header text shown in place of the property name; it stays null when the parameterless
    /// constructor is used.
    /// </summary>
    private string m_sName;

    public string Name
    {
        get { return m_sName; }
        set { m_sName = value; }
    }

    public GridColumnAttribute()
    { }

    public GridColumnAttribute(string sName)
    {
        this.m_sName = sName;
    }
}
