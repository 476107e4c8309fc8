/*
 * Tracks a view model's editing state as a small state machine and reports transitions through
 * StateChanged. Set fills an Empty model as Unchanged. Modify and Delete move a filled model to
 * Modified or Deleted. Reset, and Update through it, brings the model back to Unchanged. Clear
 * empties a model only when it is Unchanged. Each method checks the current state first and throws
 * InvalidStateException when the move is not allowed.
 */
namespace MiveRo.Framework.Windows.ViewModels
{
    using MiveRo.Framework.Business;
    using System;

    public class StateViewModel : BaseViewModel, MiveRo.Framework.Windows.ViewModels.INotifyStateChanged
    {
        /// <summary>
        /// Current state, exposed read-only through State and changed only by the transition
        /// methods, each of which hands the previous value to OnStateChanged.
        /// </summary>
        protected ViewModelState m_eState;

        public event EventHandler<StateChangedEventArgs> StateChanged;

        protected virtual void Clear()
        {
            // Clear is allowed only from Unchanged, so a Modified or Deleted model cannot be
            // emptied without first calling Reset; an Empty model also throws.
            if (this.m_eState != ViewModelState.Unchanged)
            {
                throw new InvalidStateException("ViewModel has changed");
            }
            this.m_eState = ViewModelState.Empty;
            this.OnStateChanged(ViewModelState.Unchanged, ViewModelState.Empty);
        }

        protected virtual void Delete()
        {
            if (this.m_eState == ViewModelState.Empty)
            {
                throw new InvalidStateException("ViewModel is empty");
            }
            // The old state is captured before it is overwritten so the event can report both ends
            // of the transition.
            ViewModelState eState = this.m_eState;
            // Deleted is absorbing here: a second Delete changes nothing and raises no event.
            if (eState != ViewModelState.Deleted)
            {
                this.m_eState = ViewModelState.Deleted;
                this.OnStateChanged(eState, ViewModelState.Deleted);
            }
        }

        protected virtual void Modify()
        {
            if (this.m_eState == ViewModelState.Empty)
            {
                throw new InvalidStateException("ViewModel is empty");
            }
            ViewModelState eState = this.m_eState;
            // A deleted model ignores Modify silently; a model that is already Modified still
            // raises StateChanged, with Modified as both the old and the new state.
            if (eState != ViewModelState.Deleted)
            {
                this.m_eState = ViewModelState.Modified;
                this.OnStateChanged(eState, ViewModelState.Modified);
            }
        }

        protected virtual void OnStateChanged(ViewModelState eOldState, ViewModelState eNewState)
        {
            if (this.StateChanged != null)
            {
                StateChangedEventArgs args = new StateChangedEventArgs {
                    OldState = eOldState,
                    NewState = eNewState
                };
                this.StateChanged(this, args);
            }
        }

        protected virtual void Reset()
        {
            if (this.m_eState == ViewModelState.Empty)
            {
                throw new InvalidStateException("ViewModel is empty");
            }
            ViewModelState eState = this.m_eState;
            // From Unchanged this is a no-op with no event; from Modified or Deleted it restores
            // Unchanged.
            if (eState != ViewModelState.Unchanged)
            {
                this.m_eState = ViewModelState.Unchanged;
                this.OnStateChanged(eState, ViewModelState.Unchanged);
            }
        }

        protected virtual void Set()
        {
            // Set is the only way out of Empty and is valid only from Empty.
            if (this.m_eState != ViewModelState.Empty)
            {
                throw new InvalidStateException("ViewModel is not empty");
            }
            this.m_eState = ViewModelState.Unchanged;
            this.OnStateChanged(ViewModelState.Empty, ViewModelState.Unchanged);
        }

        protected virtual void Update()
        {
            this.Reset();
        }

        public ViewModelState State
        {
            get
            {
                return this.m_eState;
            }
        }
    }
}
