using System;
using System.Collections;
using System.Reflection;
using System.Security.Permissions;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data.LazyLoad
{

	/// <summary>
	/// Questa classe rappresenta un proxy che consente il popolamento di una collezione
	/// attraverso un meccanismo di lazy loading
	/// </summary>
	/// <typeparam name="T">Tipo di BusinessEntity su cui la classe opererà</typeparam>
	public class ProxyEntityCollection<T> : IProxyEntityCollection<T>, IProxyEntityCollectionOld<T> where T : BusinessEntity
	{
		/// <summary>
		/// Indica se la collezione contiene o meno dati
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// La collezione vera e propria
		/// </summary>
		private BusinessEntityCollection m_oCollection = null;
		/// <summary>
		/// Entità parente (proprietaria)
		/// </summary>
		private BusinessEntity m_oParent = null;

		/// <summary>
		/// Indica se la collezione contiene o meno dati
		/// </summary>
		public bool Loaded
		{
			get
			{
				return m_bLoaded;
			}
		}

		/// <summary>
		/// Collezione effettiva
		/// </summary>
		public BusinessEntityCollection Value
		{
			get
			{
				if (m_bLoaded) return m_oCollection;
				else return null;
			}
			// Assigning marks the proxy as loaded even when the value is null, so RequestData will
			// not load over it unless forced.
			set
			{
				m_oCollection = value;
				m_bLoaded = true;
			}
		}

		/// <summary>
		/// Entità parente (proprietaria)
		/// </summary>
		public BusinessEntity Parent
		{
			get
			{
				return m_oParent;
			}
			set
			{
				m_oParent = value;
			}
		}

		/// <summary>
		/// Evento di modifica della lista (nei fatti chiamato ogni volta che una entità viene aggiunta o rimossa)
		/// </summary>
		public event EventHandler ListModified = null;
		/// <summary>
		/// Evento di aggiunta di una entità alla collezione
		/// </summary>
		public event EventHandler<BusinessEntityCollectionEventArgs> EntityAdded = null;
		/// <summary>
		/// Evento di rimozione di una entità alla collezione
		/// </summary>
		public event EventHandler<BusinessEntityCollectionEventArgs> EntityRemoved = null;

		#region Costruttori

		public ProxyEntityCollection(BusinessEntity oParent)
		{
			m_bLoaded = false;
			m_oCollection = null;
			m_oParent = oParent;
		}

		#endregion

		#region Implementazione IProxyEntityCollection

		/// <summary>
		/// Returns at once when data is already loaded unless bForceLoading is set; a forced call
		/// discards the previous collection and builds a new one.
		/// </summary>
		void IProxyEntityCollection<T>.RequestData(RecordKey[] aKeys, string sRelationName, bool bForceLoading)
		{
			if (m_bLoaded && !bForceLoading)
				return;

			m_bLoaded = false;

			try
			{
				// The collection is created before the handler is looked up, so its events are
				// wired even if the load fails; the finally block drops it again when nothing was
				// loaded.
				m_oCollection = new BusinessEntityCollection(m_oParent);
				m_oCollection.ListModified += new EventHandler(m_oCollection_ListModified);
				m_oCollection.EntityAdded += new EventHandler<BusinessEntityCollectionEventArgs>(m_oCollection_EntityAdded);
				m_oCollection.EntityRemoved += new EventHandler<BusinessEntityCollectionEventArgs>(m_oCollection_EntityRemoved);

				//Se il gestore delle entità è diponibile il caricamento avviene senza ulteriori interazioni da parte del programmatore
				//altrimenti via con l'evento di binding
				if (EntityHandler.EntityHandlers.ContainsKey(typeof(T).FullName))
				{
					Type oType = EntityHandler.EntityHandlers[typeof(T).FullName].GetType();
					MethodInfo[] aMethods = oType.GetMethods();

					bool bDone = false;

					// Scans every public method of the handler for a ChildrenReaderAttribute whose
					// RelationName matches; only the first match is invoked, and bDone breaks the
					// outer loop too.
					for(int iIndex = 0; iIndex < aMethods.Length ; iIndex++)
					{
						foreach(ChildrenReaderAttribute oOneReader in aMethods[iIndex].GetCustomAttributes(typeof(ChildrenReaderAttribute), true))
						{
							if (oOneReader.RelationName == sRelationName)
							{
								// The reader must accept a single RecordKey[] argument and return
								// an IList of BusinessEntity; any other signature or element type
								// throws and ends up in the catch.
								IList aEntities = (IList) aMethods[iIndex].Invoke(EntityHandler.EntityHandlers[typeof(T).FullName], new object[] { aKeys });

								foreach(BusinessEntity oBusiness in aEntities)
								{
									m_oCollection.DataHandlerAdd(oBusiness);
								}

								bDone = true;

								break;
							}
						}

						if (bDone)
						{
							break;
						}
					}

					// Set even when no method matched the relation, so an unknown relation name
					// yields an empty loaded collection rather than a null one.
					m_bLoaded = true;
				}
			}
			catch (Exception ex)
			{
				mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
					mivero.Logger.ApplicationLayers.BusinessLayer,
					mivero.Logger.SeverityLevels.Exception,
					"Error performing lazy load: " + ex.ToString(),
					null,
					new string[] {"Controllare l'entity handler"});
			}
			finally
			{
				if (!m_bLoaded)
					m_oCollection = null;
			}
		}

		void IProxyEntityCollection<T>.RequestData(RecordKey[] aKeys, string sRelationName)
		{
			((IProxyEntityCollection<T>)this).RequestData(aKeys, sRelationName, false);
		}

		#endregion

		#region IProxyEntityCollectionOld<T> Members

		/// <summary>
		/// Older variant: the handler method is picked by name instead of by relation attribute.
		/// </summary>
		void IProxyEntityCollectionOld<T>.RequestData(RecordKey[] aKeys, string sMethodName, bool bForceLoading)
		{
			if (m_bLoaded && !bForceLoading)
				return;

			m_bLoaded = false;

			try
			{
				m_oCollection = new BusinessEntityCollection(m_oParent);
				m_oCollection.ListModified += new EventHandler(m_oCollection_ListModified);
				m_oCollection.EntityAdded += new EventHandler<BusinessEntityCollectionEventArgs>(m_oCollection_EntityAdded);
				m_oCollection.EntityRemoved += new EventHandler<BusinessEntityCollectionEventArgs>(m_oCollection_EntityRemoved);

				//Se il gestore delle entità è diponibile il caricamento avviene senza ulteriori interazioni da parte del programmatore
				//altrimenti via con l'evento di binding
				if (EntityHandler.EntityHandlers.ContainsKey(typeof(T).FullName))
				{
					Type oType = EntityHandler.EntityHandlers[typeof(T).FullName].GetType();
					// GetMethod returns null for an unknown name, and the Invoke that follows then
					// throws into the catch, leaving the collection unloaded.
					MethodInfo oMethod = oType.GetMethod(sMethodName);
					IList aEntities = (IList) oMethod.Invoke(EntityHandler.EntityHandlers[typeof(T).FullName], new object[] {aKeys});

					foreach(BusinessEntity oBusiness in aEntities)
					{
						m_oCollection.DataHandlerAdd(oBusiness);
					}

					m_bLoaded = true;
				}
			}
			catch (Exception ex)
			{
				mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
					mivero.Logger.ApplicationLayers.BusinessLayer,
					mivero.Logger.SeverityLevels.Exception,
					"Error performing lazy load: " + ex.ToString(),
					null,
					new string[] {"Controllare l'entity handler"});
			}
			finally
			{
				if (!m_bLoaded)
					m_oCollection = null;
			}
		}

		void IProxyEntityCollectionOld<T>.RequestData(RecordKey[] aKeys, string sMethodName)
		{
			((IProxyEntityCollectionOld<T>)this).RequestData(aKeys, sMethodName, false);
		}

		#endregion

		#region Eventi

		private void m_oCollection_EntityRemoved(object sender, BusinessEntityCollectionEventArgs e)
		{
			if (EntityRemoved != null)
				EntityRemoved(sender, e);
		}

		private void m_oCollection_EntityAdded(object sender, BusinessEntityCollectionEventArgs e)
		{
			if (EntityAdded != null)
				EntityAdded(sender, e);
		}

		/// <summary>
		/// The parent is notified before external subscribers, and ListModified is raised with the
		/// inner collection as sender rather than the original sender.
		/// </summary>
		private void m_oCollection_ListModified(object sender, EventArgs e)
		{
			if (m_oParent != null)
				m_oParent.ListModified(sender,e);

			if (ListModified != null)
				ListModified(m_oCollection, e);
		}

		#endregion
	}
}
