namespace MiveRo.Framework.Windows.Messaging
{
    /// <summary>
    /// Defines the possible execution modes to message execution.
    /// </summary>
    public enum ExecutionMode
    {
        /// <summary>
        /// Would mean that the message have not to be used nor read.
        /// </summary>
        Background,

        /// <summary>
        /// Would mean that the message can be read only in a context. eg the navigation message.
        /// </summary>
        Context,
    }
}
