/*
 * Adds no state of its own: each constructor only forwards to BaseMessage, the second also
 * recording the message's sender.
 */
namespace MiveRo.Framework.Windows.Messages
{
    using MiveRo.Framework.Windows.Messaging;

    /// <summary>
    /// Base dei messaggi gestiti dall'ApplicationController
    /// </summary>
    public class ApplicationMessage : BaseMessage
    {
        public ApplicationMessage() : base()
        {
        }

        public ApplicationMessage(IMessageSource oSender) : base(oSender)
        {
        }
    }
}
