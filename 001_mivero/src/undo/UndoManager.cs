using System;
using System.ComponentModel;

namespace mivero.undo
{
    /// <summary>
    /// The component is kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class UndoManager : System.ComponentModel.Component
    {
        /// <summary>
        /// azioni che possono essere annullate
        /// </summary>
        private System.Collections.ArrayList m_aoUndoableActions = new System.Collections.ArrayList();

        /// <summary>
        /// azioni che possono essere ripristinate
        /// </summary>
        private System.Collections.ArrayList m_aoRedoableActions = new System.Collections.ArrayList();

        private System.ComponentModel.Container components;

        public UndoManager(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public UndoManager()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Restituisce la dimensione del buffer che contiene le azioni che possono essere annullate
        /// </summary>
        public int UndoActionsCount
        {
            get { return this.m_aoUndoableActions.Count; }
        }

        /// <summary>
        /// Restituisce la dimensione del buffer che contiene le azioni che possono essere rifatte
        /// </summary>
        public int RedoActionsCount
        {
            get { return this.m_aoRedoableActions.Count; }
        }

        /// <summary>
        /// Identifica se il buffer è limitato
        /// </summary>
        private bool m_bLimitedBuffer = false;

        /// <summary>
        /// Restituisce il valore che indica se il buffer è limitato
        /// </summary>
        public bool IsLimited
        {
            get { return m_bLimitedBuffer; }
        }

        /// <summary>
        /// limite dei buffer di operazioni
        /// </summary>
        private int m_iBufferLimit = 0;

        /// <summary>
        /// Restituisce il limite prefissato del buffer di operazioni
        /// </summary>
        public int BufferLimit
        {
            get { return m_iBufferLimit; }
        }

        /// <summary>
        /// Aggiunge un'azione al buffer undo del manager
        /// </summary>
        /// <param name="oAction">azione da aggiungere al buffer undo</param>
        public void AddAction(Action oAction)
        {
            this.AddAction(oAction, true);
        }

        /// <summary>
        /// Aggiunge un'azione al buffer undo e pulisce la memoria di azioni redo se 
        /// necessario al fine di allineare le operazioni
        /// </summary>
        /// <param name="oAction">azione da aggiungere</param>
        /// <param name="bEraseRedo">Indica se pulire il buffer redo. False quando un'operazione</param>
        private void AddAction(Action oAction, bool bEraseRedo)
        {
            // With a limit N the undo list holds at most N entries. For example, with N=3 and
            // three entries already stored, the oldest one is dropped before the new one is
            // appended.
            if (m_bLimitedBuffer && this.UndoActionsCount >= m_iBufferLimit)
            {
                this.m_aoUndoableActions.RemoveAt(0);
            }
            this.m_aoUndoableActions.Add(oAction);
            // A new user action invalidates the redo history; CallRedo passes false so the rest of
            // the redo chain survives.
            if (bEraseRedo)
            {
                this.m_aoRedoableActions.Clear();
            }
        }

        /// <summary>
        /// Richiama l'undo sull'ultima azione eseguita, oppure se non ci sono stati aggiornamenti esce
        /// </summary>
        public void CallUndo()
        {
            // recupero l'indice dell'ultima azione
            int iLastIndex = this.m_aoUndoableActions.Count - 1;
            if (iLastIndex < 0)
                return;
            Action oAction = (Action)this.m_aoUndoableActions[iLastIndex];
            // The action is moved only after Undo returns; if Undo throws, it stays on the undo
            // stack.
            oAction.Sender.Undo(oAction);
            // se ok, lo copio nella lista delle operazioni redoable
            if (oAction.Redoable)
            {
                // An action that is not redoable is still removed from undo, so it is lost for
                // good after being undone.
                m_aoRedoableActions.Add(oAction);
            }
            // rimuovo l'azione appena ripristinata
            this.m_aoUndoableActions.RemoveAt(iLastIndex);
        }

        /// <summary>
        /// Richiama il redo sull'ultima azione eseguita, oppure se non è stata eseguita nessuna undo esce
        /// </summary>
        public void CallRedo()
        {
            // recupero l'indice dell'ultima azione
            int iLastIndex = this.m_aoRedoableActions.Count - 1;
            if (iLastIndex < 0)
                return;
            Action oAction = (Action)this.m_aoRedoableActions[iLastIndex];
            oAction.Sender.Redo(oAction);
            m_aoRedoableActions.RemoveAt(iLastIndex);
            // Pushing the action back onto undo goes through the same size limit, so the oldest
            // undo entry can be evicted here too.
            this.AddAction(oAction, false);
        }

        /// <summary>
        /// Elimina dalle liste delle operazioni annullabili quelle eseguite dall'oggetto passato come parametro
        /// </summary>
        /// <param name="oCancelingSender">oggetto di cui ripristinare le operazioni effettuate</param>
        public void ClearActionsFromSender(IUndoRedo oCancelingSender)
        {
            for (int i = m_aoUndoableActions.Count - 1; i >= 0; i--)
            {
                Action oAction = (Action)m_aoUndoableActions[i];
                // Equals is called on each action's Sender, so an action with a null Sender throws
                // a NullReferenceException here.
                if (oAction.Sender.Equals(oCancelingSender))
                    m_aoUndoableActions.RemoveAt(i);
            }
            for (int i = m_aoRedoableActions.Count - 1; i >= 0; i--)
            {
                Action oAction = (Action)m_aoRedoableActions[i];
                if (oAction.Sender.Equals(oCancelingSender))
                    m_aoRedoableActions.RemoveAt(i);
            }
        }

        /// <summary>
        /// Restituisce la descrizione della j-esima azione dello stack undo
        /// </summary>
        /// <param name="iActionIndex">indice dell'azione nella lista</param>
        public string GetUndoActionDescription(int iActionIndex)
        {
            // Only the upper bound is checked; a negative index falls through to ArrayList, which
            // throws its own ArgumentOutOfRangeException.
            if (iActionIndex >= m_aoUndoableActions.Count)
                throw new ArgumentOutOfRangeException("iActionIndex", "GetUndoActionDescription: iActionIndex superiore alla dimensione del buffer di azioni");
            return ((Action)m_aoUndoableActions[iActionIndex]).Description;
        }

        /// <summary>
        /// Restituisce la descrizione della j-esima azione dello stack redo
        /// </summary>
        /// <param name="iActionIndex">indice dell'azione nella lista</param>
        public string GetRedoActionDescription(int iActionIndex)
        {
            if (iActionIndex >= m_aoRedoableActions.Count)
                throw new ArgumentOutOfRangeException("iActionIndex", "GetRedoActionDescription: iActionIndex superiore alla dimensione del buffer di azioni");
            return ((Action)m_aoRedoableActions[iActionIndex]).Description;
        }

        public object GetUndoActionTag(int iActionIndex)
        {
            if (iActionIndex >= m_aoUndoableActions.Count)
                throw new ArgumentOutOfRangeException("iActionIndex", "GetUndoActionTag: iActionIndex superiore alla dimensione del buffer di azioni");
            return ((Action)m_aoUndoableActions[iActionIndex]).Tag;
        }

        public object GetRedoActionTag(int iActionIndex)
        {
            if (iActionIndex >= m_aoRedoableActions.Count)
                throw new ArgumentOutOfRangeException("iActionIndex", "GetRedoActionTag: iActionIndex superiore alla dimensione del buffer di azioni");
            return ((Action)m_aoRedoableActions[iActionIndex]).Tag;
        }

        /// <summary>
        /// Imposta i limiti del buffer di undo
        /// </summary>
        /// <param name="iBufferLimit">numero di operazioni all'interno del buffer, oppure 0 se illimitato</param>
        public void LimitBuffer(int iBufferLimit)
        {
            m_iBufferLimit = iBufferLimit;
            // A limit of zero or below means unlimited. Lowering the limit does not trim the
            // entries already stored; trimming happens one entry per AddAction.
            m_bLimitedBuffer = iBufferLimit > 0;
        }
    }
}
