namespace mivero.windows.forms
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// This enum holds all the possible Form Types 
    /// </summary>
    public enum FormTypes
    {
        /// <summary>
        /// The main form of the system.
        /// </summary>
        MainForm = 0,

        /// <summary>
        /// A form that displays a list of enties.
        /// </summary>
        EntityList,

        /// <summary>
        /// A form that displays an entity.
        /// </summary>
        EntityDialog,

        /// <summary>
        /// A generic dialog form.
        /// </summary>
        Dialog,

        /// <summary>
        /// An about form.
        /// </summary>
        About,

        /// <summary>
        /// The feedback form.
        /// </summary>
        Feedback
    }
}
