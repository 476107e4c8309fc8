using System;

namespace mivero.undo
{
    /// <summary>
    /// Defines an undo/redo capable object trough a list of undo and redo actions.
    /// </summary>
    public interface IUndoRedo
    {
        /// <summary>
        /// SAves an undo action to the queue.
        /// </summary>
        /// <param name="oUndoAction">Undo action.</param>
        void Undo ( Action oUndoAction );

        /// <summary>
        /// Saves a redo action to the queue.
        /// </summary>
        /// <param name="oRedoAction">Redo Action.</param>
        void Redo (Action oRedoAction);
    }
}
