namespace MiveRo.Framework.Windows.Messaging
{
    /// <summary>
    /// This class is useful to work with the messages system because it identifies the possible targets
    /// of a message.
    /// </summary>
    public interface IMessageTarget
    {
        /// <summary>
        /// Gets the name of this target.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Checks if the target can accept the current message
        /// </summary>
        /// <param name="oMsg">The message to check against.</param>
        /// <returns>
        /// Returns true if the target can properly manage the message.<br/>
        /// Returns false if it cannot manage it.
        /// </returns>
        bool IsMessageAccepted( BaseMessage oMsg );

        /// <summary>
        /// Receives a message and unpacks it
        /// </summary>
        /// <param name="oMsg">The message to unpack</param>
        void ReceiveMessage( BaseMessage oMsg );
    }
}
