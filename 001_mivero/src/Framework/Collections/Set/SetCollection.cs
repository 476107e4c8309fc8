using System;
using System.Collections;

namespace MiveRo.Framework.Collections.Set
{
	/// <summary>
	/// Implementazione della struttura dati dell'insieme.
	/// </summary>
	[Serializable()]
	public class SetCollection: ISet
	{
		#region Variabili membro

		/// <summary>
		/// Elementi appartenenti all'insieme
		/// </summary>
		private ArrayList m_aoElements;

		#endregion

		#region Metodi

		/// <summary>
		/// Inizializza la struttura dati.
		/// </summary>
		public SetCollection()
		{
			m_aoElements=new ArrayList();
			
		}

		/// <summary>
		/// Aggiunge un elemento dell'insieme.
		/// </summary>
		/// <param name="oElement">Elemento dell'insieme</param>
		/// <exception cref="System.ArgumentNullException">Nel caso l'elemento sia impostato null</exception>
		public void AddElement(object oElement)
		{
			if(oElement == null)
			{
				throw (new ArgumentNullException("oElement", "oElement = null"));
			}
			// Duplicates are not rejected; adding the same element twice stores it twice and
			// GetCount counts both.
			m_aoElements.Add(oElement);
		}

		/// <summary>
		/// Rimuove un elemento dell'insieme.
		/// </summary>
		/// <param name="oElement">Elemento dell'insieme</param>
		/// <exception cref="System.ArgumentNullException">Nel caso l'elemento sia impostato null</exception>
		public void RemoveElement(object oElement)
		{
			if(oElement == null)
			{
				throw(new ArgumentNullException("oElement", "oElement = null"));
			}
			// ArrayList.Remove removes only the first Equals match and does nothing when the
			// element is absent.
			m_aoElements.Remove(oElement);
		}

		/// <summary>Determina se l'insieme è vuoto</summary>
		/// <returns>True se l'insieme è vuoto altrimenti False</returns>
		public bool IsEmpty()
		{
			if(m_aoElements.Count != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>Determina se l'insieme dato in input è un sottoinsieme
		/// dell'insieme.
		/// </summary>
		/// <param name="oSet">Insieme di dati di input</param>
		/// <returns> True se l'insieme dato in input è un sottoinsieme
		/// dell'insieme altrimenti False</returns>
		/// <exception cref="ArgumentNullException">L'insieme in input è null</exception>
		public bool IsSubset(ISet oSet)
		{
			if(oSet == null)
			{
				throw (new ArgumentNullException("oSet", "oSet = null"));
			}
			// An empty input set is always a subset. Membership uses Equals through
			// ArrayList.Contains.
			for(int i=0; i<oSet.GetCount(); i++)
			{
				object oTheElements = oSet.GetElements()[i];
				if(!IsElement(oTheElements))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>Restituisce l'unione dell'insieme corrente con l'insieme dato in input</summary>
		/// <param name="oSet">Insieme di dati in input</param>
		/// <returns>Insieme risultante dall'unione dell'insieme corrente con l'insieme dato in input</returns>
		/// 
		/// <exception cref="ArgumentNullException">L'insieme in input è null</exception>
		public ISet GetUnion(ISet oSet)
		{
			if(oSet == null)
			{
				throw (new ArgumentNullException("oSet", "oSet = null"));
			}
			SetCollection oSetReturn = new SetCollection();
			for(int i=0; i<m_aoElements.Count; i++)
			{
				oSetReturn.AddElement(m_aoElements[i]);
			}
			for(int j=0; j<oSet.GetCount(); j++)
			{
				ArrayList aElements = oSet.GetElements();
				// Elements of oSet already in this set are skipped, but duplicates inside oSet
				// itself are all added.
				if(!IsElement(aElements[j]))
				{
					oSetReturn.AddElement(aElements[j]);
				}
			}
			return oSetReturn;
		}

		/// <summary>Restituisce l'intersezione dell'insieme dato in input con l'insieme corrente</summary>
		/// <param name="oSet">Insieme di dati in input</param>
		/// <returns> Insieme risultante dall'intersezione dell'insieme dato in input 
		/// con l'insieme corrente</returns>
		/// <exception cref="ArgumentNullException">L'insieme in input è null</exception>
		public ISet GetIntersection(ISet oSet)
		{
			if(oSet == null)
			{
				throw (new ArgumentNullException("oSet", "oSet = null"));
			}
			SetCollection oSetReturn = new SetCollection();
			for(int i=0; i<oSet.GetCount(); i++)
			{
				if(IsElement(oSet.GetElements()[i]))
				{
					oSetReturn.AddElement(oSet.GetElements()[i]);
				}
			}
			return oSetReturn;
		}

		/// <summary>Restituisce la differenza dell'insieme corrente con l'insieme dato in input</summary>
		/// <param name="oSet">Insieme di dati in input</param>
		/// <returns> Insieme risultante dalla differenza dell'insieme corrente
		/// con l'insieme dato in input</returns>
		/// <exception cref="ArgumentNullException">L'insieme in input è null</exception>
		public ISet GetDifference(ISet oSet)
		{
			if(oSet == null)
			{
				throw (new ArgumentNullException("oSet", "oSet = null"));
			}
			SetCollection oSetReturn = new SetCollection();
			// The elements of this set that are not in oSet.
			for(int i=0; i<GetCount(); i++)
			{
				if(!oSet.IsElement(GetElements()[i]))
				{
					oSetReturn.AddElement(GetElements()[i]);
				}
			}
			return oSetReturn;

		}

		/// <summary>Restituisce il complemento dell'insieme corrente con l'insieme dato in input</summary>
		/// <param name="oSet">Insieme di dati in input</param>
		/// <returns> Insieme risultante dal complemento dell'insieme corrente
		/// con l'insieme dato in iput</returns>
		/// <exception cref="ArgumentNullException">L'insieme in input è null</exception>
		public ISet GetComplement(ISet oSet)
		{
			if(oSet == null)
			{
				throw (new ArgumentNullException("oSet", "oSet = null"));
			}
			SetCollection oSetReturn = new SetCollection();
			for(int i=0; i<oSet.GetCount(); i++)
			{
				if(!IsElement(oSet.GetElements()[i]))
				{
					oSetReturn.AddElement(oSet.GetElements()[i]);
				}
			}
			return oSetReturn;
		}

		/// <summary>Restituisce vero se l'oggetto di input è elemento dell'insieme corrente</summary>
		/// <param name="oCandidateElement">Oggetto di input</param>
		/// <returns> True se l'oggetto in input è elemento dell'insieme corrente altrimenti False</returns>
		/// <exception cref="ArgumentNullException">Nel caso l'oggetto di input sia impostato a null</exception>
		public bool IsElement(object oCandidateElement)
		{
			if(oCandidateElement == null)
			{
				throw (new ArgumentNullException("oCandidateElement", "oCandidateElement = null"));
			}
			ArrayList aElements = GetElements();
			if(aElements.Contains(oCandidateElement))
			{
				return true;
			}
			return false;
		}

		/// <summary>Restituisce la cardinalità dell'insieme</summary>
		/// <returns>Cardinalità dell'insieme</returns>
		public int GetCount()
		{
			return m_aoElements.Count;
		}
		/// <summary>Restituisce l'insieme di tutti gli elementi componenti l'insieme corrente</summary>
		/// <returns>Insieme degli elementi costituenti l'insieme corrente</returns>
		public ArrayList GetElements()
		{
			// Returns the internal list itself, so callers can change the set directly, even
			// adding null.
			return m_aoElements;
		}
		#endregion

	}
}
