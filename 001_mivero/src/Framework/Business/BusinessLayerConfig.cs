using System;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Business
{
	/// <summary>
	/// Applicazione strategy per gestire cartteristiche della intera 
	/// BusinessLayer.
	/// </summary>
	public static class BusinessLayerConfig
	{
		#region Variabili membro

		/// <summary>
		/// Indica se abilitare il cambiamento dello stato di 
		/// una entità come dirty=false.
		/// </summary>
		private static Boolean m_bEnableSetAsModified = true;

		/// <summary>
		/// Restituisce un valore che indica se il setting dello stato di
		/// una entità come dirty è abilitato o meno.
		/// </summary>
		public static Boolean EnableSetAsModified
		{
			// Process-wide static flag shared by every thread and caller; it starts as true.
			get { return BusinessLayerConfig.m_bEnableSetAsModified; }
			set { BusinessLayerConfig.m_bEnableSetAsModified = value; }
		}
		#endregion
	}
}
