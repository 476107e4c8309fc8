using System;

namespace MiveRo.Framework.Business.EventArgs
{
	/// <summary>
	/// Argomenti per gli handler dell'evento nullable (è possibile annullare l'evento).
	/// </summary>
	public class NullableEventArgs : System.EventArgs
	{
		#region Campi privi
		private bool m_bCancel;
		#endregion

		#region Proprietà pubbliche
		/// <summary>
		/// Indica se l'evento debba essere annullato.
		/// </summary>
		public bool Cancel
		{
			get { return m_bCancel; }

			set { m_bCancel = value; }
		}
		#endregion

		#region Costruttori
		/// <summary>
		/// Instanzia una nuova di <see cref="NullableEventArgs"/>.
		/// </summary>
		public NullableEventArgs()
		{
			// Cancel starts false, so a handler must set it to true to cancel.
			m_bCancel = false;
		}

		/// <summary>
		/// Instanzia e inizializza una nuova istanza della classe <see cref="NullableEventArgs"/>.
		/// </summary>
		/// <param name="bCancel">
		/// Stato di annullamento dell'evento.
		/// </param>
		public NullableEventArgs(bool bCancel)
		{
			m_bCancel = bCancel;
		}
		#endregion
	}
}
