/*
 * Holds one client's time spent, cost and display color as a mutable record. The constructor fills
 * it and plain get/set properties change it with no checks, so negative amounts or a null client
 * pass through unchanged.
 */
using System.Drawing;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite
{
    public class TempoCostoColore
    {
        private string m_sCliente;
        private decimal m_dTempoImpiegato;
        private decimal m_dCosto;
        private Color m_oColor;

        /// <summary>
        /// The argument order is time, cost, color, client, which differs from the field order.
        /// Callers must follow it, since the two decimal arguments are easy to swap without a
        /// compile error.
        /// </summary>
        public TempoCostoColore(decimal dTempo, decimal dCosto, Color oColor, string sCliente)
        {
            m_dTempoImpiegato = dTempo;
            m_dCosto = dCosto;
            m_oColor = oColor;
            m_sCliente = sCliente;
        }
        public string Cliente
        {
            get
            {
                return m_sCliente;
            }
            set
            {
                m_sCliente = value;
            }
        }
        public decimal TempoImpiegato
        {
            get
            {
                return m_dTempoImpiegato;
            }
            set
            {
                m_dTempoImpiegato = value;
            }
        }
        public decimal Costo
        {
            get
            {
                return m_dCosto;
            }
            set
            {
                m_dCosto = value;
            }
        }
        public Color Color
        {
            get
            {
                return m_oColor;
            }
            set
            {
                m_oColor = value;
            }
        }
      }
}
