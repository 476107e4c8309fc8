
/*
 * Message carrying a view model and a contract string; Contract reads and writes lock on the
 * inherited sync object.
 */
namespace MiveRo.Framework.Windows.Messages
{
	public class ActivateControllerMessage : ApplicationMessage
	{
		public object	CurrViewModel { get; set; }

		private string	m_sContract;
		public string	Contract
		{
			get { lock (m_oSyncObject)	return m_sContract;		}
			set	{ lock (m_oSyncObject)	m_sContract = value;	}
		}
	}
}
