using MiveRo.Framework.Business;
using MiveRo.Framework.Windows.Messaging;

namespace MiveRo.Framework.Windows.Messages
{
    /// <summary>
    /// Messaggio broadcast per informare che una view è stata chiusa
    /// </summary>
    public class ViewClosedMessage : ApplicationMessage
    {
        /// <summary>
        /// Not set by either constructor, so it stays null until the sender assigns it.
        /// </summary>
        private MiveRo.Framework.Windows.ViewModels.BaseViewModel m_oViewModel;

        /// <summary>
        /// La View visualizzata 
        /// </summary>
        public IView View
        {
            get;
            set;
        }

        /// <summary>
        /// La View model cha gestisce la view visualizzata
        /// </summary>
        public MiveRo.Framework.Windows.ViewModels.BaseViewModel ViewModel
        {
            get { return m_oViewModel; }
            set { m_oViewModel = value; }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public ViewClosedMessage()
            : base()
        {
            // Both constructors mark the message as broadcast, so it goes to every listener rather
            // than a single receiver.
            Broadcast = true;
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public ViewClosedMessage(IMessageSource oSender)
            : base(oSender)
        {
            Broadcast = true;
        }
    }
}
