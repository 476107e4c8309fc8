using System;

namespace MiveRo.Framework.Core
{
  /// <summary>
  /// Tupla con un solo valore
  /// </summary>
  /// <typeparam name="T">Tipo del primo campo</typeparam>
  public class Tuple<T>
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    /// <param name="first">Primo campo</param>
    public Tuple(T first)
    {
      // Each arity derives from the one below it, so a larger tuple can be passed where a smaller
      // one is expected, with First keeping its meaning.
      First = first;
    }

    /// <summary>
    /// Primo campo
    /// </summary>
    public T First { get; set; }
  }

  /// <summary>
  /// Tupla con due valori
  /// </summary>
  /// <typeparam name="T">Tipo del primo campo</typeparam>
  /// <typeparam name="T2">Tipo del secondo campo</typeparam>
  public class Tuple<T, T2> : Tuple<T>
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    /// <param name="first">Primo campo</param>
    /// <param name="second">Secondo campo</param>
    public Tuple(T first, T2 second)
        : base(first)
    {
      // Fields stay settable after construction, and no Equals is defined, so two tuples with
      // equal values compare by reference.
      Second = second;
    }

    /// <summary>
    /// Secondo campo
    /// </summary>
    public T2 Second { get; set; }
  }

  /// <summary>
  /// Tupla con tre valori
  /// </summary>
  /// <typeparam name="T">Tipo del primo campo</typeparam>
  /// <typeparam name="T2">Tipo del secondo campo</typeparam>
  /// <typeparam name="T3">Tipo del terzo campo</typeparam>
  public class Tuple<T, T2, T3> : Tuple<T, T2>
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    /// <param name="first">Primo campo</param>
    /// <param name="second">Secondo campo</param>
    /// <param name="third">Terzo campo</param>
    public Tuple(T first, T2 second, T3 third)
        : base(first, second)
    {
      Third = third;
    }

    /// <summary>
    /// Terzo campo
    /// </summary>
    public T3 Third { get; set; }
  }

  /// <summary>
  /// Tupla con quattro valori
  /// </summary>
  /// <typeparam name="T">Tipo del primo campo</typeparam>
  /// <typeparam name="T2">Tipo del secondo campo</typeparam>
  /// <typeparam name="T3">Tipo del terzo campo</typeparam>
  /// <typeparam name="T4">Tipo del quattro campo</typeparam>
  public class Tuple<T, T2, T3, T4> : Tuple<T, T2, T3>
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    /// <param name="first">Prima campo</param>
    /// <param name="second">Seconda campo</param>
    /// <param name="third">Terza campo</param>
    /// <param name="fourth">Quarto campo</param>
    public Tuple(T first, T2 second, T3 third, T4 fourth)
        : base(first, second, third)
    {
      // Base constructors run first, so First through Third are set before Fourth.
      Fourth = fourth;
    }

    /// <summary>
    /// Quarto campo
    /// </summary>
    public T4 Fourth { get; set; }
  }
}
