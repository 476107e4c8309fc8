using System;

namespace MiveRo.Framework.Data.Attributes
{
  /// <summary>
  /// Attributo per aggregazioni
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public class AggregationAttribute : ExternColumnAttribute
  {
    /// <summary>
    /// Funzione di aggregazione
    /// </summary>
    public AggergationFunctions Function { get; set; }    

    /// <summary>
    /// Crea la colonna associata
    /// </summary>
    /// <returns>Colonna associata</returns>
    public override DataColumn BuildDataColumn()
    {
      // Each call returns a new aggregate column that copies Name and Alias and adds the chosen
      // aggregation Function.
      DataAggregateColum _columnResult = new DataAggregateColum();
      _columnResult.Name = Name;
      _columnResult.Alias = Alias;
      _columnResult.Function = Function;

      return _columnResult;
    }
  }
}
