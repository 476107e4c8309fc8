/*
 * Adapts delegates to the WPF ICommand interface so a view model can expose commands without a
 * class per command. The generic form casts the binding parameter to T and passes it to both
 * delegates. The non-generic form ignores the parameter. When no predicate is given, CanExecute
 * always returns true.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace MiveRo.Framework.Windows.Command
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> m_pfuncExecute;
        private readonly Predicate<T> m_pfuncCanExecute;

        public RelayCommand(Action<T> pfuncExecute) : this(pfuncExecute, null)
        {
            
        }

        /// <summary>
        /// The execute delegate is required. The predicate may be null, in which case CanExecute
        /// reports the command as always available.
        /// </summary>
        public RelayCommand(Action<T> pfuncExecute, Predicate<T> pfuncCanExecute)
        {
            if (pfuncExecute == null)
            {
                throw new ArgumentNullException("Execute");
            }

            m_pfuncExecute = pfuncExecute;
            m_pfuncCanExecute = pfuncCanExecute;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object oParameter)
        {
            // The cast runs only when a predicate exists, so a parameter of another type throws
            // InvalidCastException here instead of returning false.
            return m_pfuncCanExecute == null ? true : m_pfuncCanExecute((T)oParameter);
        }

        [DebuggerStepThrough]
        public void Execute(object oParameter)
        {
            // Runs the delegate without checking CanExecute first, so a direct call bypasses the
            // predicate.
            m_pfuncExecute((T)oParameter);
        }

        #endregion
    }

    public class RelayCommand : ICommand
    {
        private readonly Action m_pfuncExecute;
        private readonly Func<bool> m_pfuncCanExecute;

        public RelayCommand(Action pfuncExecute) : this(pfuncExecute, null)
        {
            
        }

        public RelayCommand(Action pfuncExecute, Func<bool> pfuncCanExecute)
        {
            if (pfuncExecute == null)
            {
                throw new ArgumentNullException("Execute");
            }

            m_pfuncExecute = pfuncExecute;
            m_pfuncCanExecute = pfuncCanExecute;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The parameter is unused, so the predicate must read any state it needs from its own
        /// closure.
        /// </summary>
        public bool CanExecute(object oParameter)
        {
            return m_pfuncCanExecute == null ? true : m_pfuncCanExecute();
        }

        [DebuggerStepThrough]
        public void Execute(object oParameter)
        {
            m_pfuncExecute();
        }

        #endregion
    }
}
