using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Core
{
  /// <summary>
  /// Classe per la rappresentazione di uno stato 
  /// </summary>
  public class State
  {
    /// <summary>
    /// Identificatore
    /// </summary>
    public int Identifier { get; set; }

    /// <summary>
    /// Delegato per la gestione degli eventi di On Entry dello stato
    /// </summary>
    /// <param name="sender">Notificatore dell'evento</param>
    /// <param name="e">Argomento dell'evento</param>
    public delegate void OnEntryEventHandler(object sender, OnEntryEventArgs e);
    /// <summary>
    /// Argomento da passare all'evento di On Entry
    /// </summary>
    public class OnEntryEventArgs : EventArgs
    {
      /// <summary>
      /// Costruttore di default
      /// </summary>
      /// <param name="Input">Identificatore dell'input</param>
      public OnEntryEventArgs(int Input)
      {
        this.Input = Input;
      }

      /// <summary>
      /// Identificatore dell'input responsabile del delle transizione allo stato corrente
      /// </summary>
      public int Input { get; set; }
    }
    /// <summary>
    /// With explicit add/remove, Delegate.Combine and Remove build a new multicast delegate each
    /// time. Removing a handler that was never added leaves the field as it is.
    /// </summary>
    private OnEntryEventHandler m_oOnEntryHandler;
    /// <summary>
    /// Evento di On Entry dello stato
    /// </summary>
    public event OnEntryEventHandler OnEntryEvent
    {
      add { m_oOnEntryHandler = (OnEntryEventHandler)Delegate.Combine(m_oOnEntryHandler, value); }
      remove { m_oOnEntryHandler = (OnEntryEventHandler)Delegate.Remove(m_oOnEntryHandler, value); }
    }
    /// <summary>
    /// Delegato da richiamare al momento dell'On Entry dello stato
    /// </summary>
    /// <param name="Input">Identificatore dell'input</param>
    public virtual void RaiseOnEntryEvent(int Input)
    {
      // Runs every subscribed handler in subscription order, with this state as sender. The field
      // starts null, so nothing runs when no handler is added.
      OnEntryEventHandler handler = m_oOnEntryHandler;
      if (handler != null)
        handler(this, new OnEntryEventArgs(Input));
    }

    /// <summary>
    /// Delegato da richiamare al momento dell'On Exit dello stato
    /// </summary>
    /// <param name="sender">Notificatore dell'evento</param>
    /// <param name="e">Argomento dell'evento</param>
    public delegate void OnExitEventHandler(object sender, OnExitEventArgs e);
    /// <summary>
    /// Argomento da passare all'evento di On Exit dello stato
    /// </summary>
    public class OnExitEventArgs : EventArgs
    {
      /// <summary>
      /// Costruttore di default
      /// </summary>
      /// <param name="input">Identificatore dell'input</param>
      public OnExitEventArgs(int input)
      {
        this.Input = input;
      }
      /// <summary>
      /// Indentificatore dell'input 
      /// </summary>
      public int Input { get; set; }
    }    
    /// <summary>
    /// Kept separate from the entry handler, so entry and exit subscribers are independent.
    /// </summary>
    private OnExitEventHandler m_oOnExitHandler;
    /// <summary>
    /// Evento di On Exit dello stato
    /// </summary>
    public event OnExitEventHandler OnExitEvent
    {
      add { m_oOnExitHandler = (OnExitEventHandler)Delegate.Combine(m_oOnExitHandler, value); }
      remove { m_oOnExitHandler = (OnExitEventHandler)Delegate.Remove(m_oOnExitHandler, value); }
    }
    /// <summary>
    /// Metodo per la generazione dell'evento di On Exit dello stato
    /// </summary>
    /// <param name="input">Identificatore dell'input</param>
    public virtual void RaiseOnExitEvent(int input)
    {
      // Runs every exit handler in subscription order. Nothing runs when no handler is added,
      // because the field starts null.
      OnExitEventHandler handler = m_oOnExitHandler;
      if (handler != null)
        handler(this, new OnExitEventArgs(input));
    }
  }
}
