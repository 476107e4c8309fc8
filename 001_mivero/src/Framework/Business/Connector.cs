using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Text;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Reflection;

using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Data.Handlers;

using mivero.Logger;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Business
{
	/// <summary>
	/// Componente per le informazioni su un collegamento (da un) ad n collegamenti tra entità.
	/// </summary>
	/// <remarks>
	/// La classe <see cref="Connector{T}"/> rappresenta il componente delle informazioni di connessione tra due entità, dove
	/// l'entità contenitore è la proprietaria del connettore.
	/// </remarks>
	[Serializable]
	public class Connector<T> : IConnector where T : BusinessEntity
	{
		#region Campi protetti
		/// <summary>
		/// Riferimento alla hostentity.
		/// </summary>
		protected BusinessEntity m_oContainer;
		#endregion

		#region Campi privati
		private bool m_bLoaded;
		private Connection	m_oConnection;
		private bool		m_bConnectionSearched;
		#endregion

		#region Costruttori
		/// <summary>
		/// Inizializza una nuova istanza dell classe <see cref="Connector{T}"/>.
		/// </summary>
		public Connector(BusinessEntity oContainer)
		{
			m_oContainer = oContainer;
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Restituisce le informazioni di connessione per l'entità corrente.
		/// </summary>
		/// <value>
		/// Un oggtto <see cref="Connection"/> che rappresenta le informazioni della connessione.
		/// </value>
		public Connection Connection
		{
			get
			{
				// controlla se ricerca deve ancora avvenire
				if (!m_bConnectionSearched)
				{
					// The flag is set before searching, so the search runs only once. If nothing
					// is found, Connection stays null for the life of this connector.
					m_bConnectionSearched = true;

					// cerca la proprietà del contenitore con attributo di relazione
					if (m_oContainer != null)
					{
						string[] asLeftKeys;
						string[] asRightKeys;

						// The owning property is found by reflection: its type must be exactly
						// this connector's type and its current value this instance. The getter of
						// every property of that type is invoked.
						Type oContainerType = m_oContainer.GetType();
						PropertyInfo[] aInfos = oContainerType.GetProperties();
						Dictionary<string,PropertyInfo> dicColumnProperties = MiveRo.Framework.Data.Reflection.ReflectionHelper.GetColumnProperties(oContainerType);

						// scorre tutte le proprietà del contenitore alla ricerca delle informazioni
						for (int i = 0; i < aInfos.Length; i++)
						{
							// cerca instanza attuale e prendi attributi di relazione
							if (aInfos[i].PropertyType == GetType() &&
								aInfos[i].GetValue(m_oContainer, null) == this)
							{
								// prendi attributi e inizializza la connessione per tale istanza
								object[] aAttributes = aInfos[i].GetCustomAttributes(typeof(RelationAttribute), true);

								// Only the first RelationAttribute on the property is used.
								if (aAttributes != null && aAttributes.Length > 0)
								{
									RelationAttribute attr = (RelationAttribute)aAttributes[0];
									m_oConnection = new Connection();

									m_oConnection.Name = attr.RelationName;
									m_oConnection.Order = attr.Priority;
									m_oConnection.LazyLoad = attr.LazyLoad;

									// Left names are container columns and right names are child
									// columns, paired by position.
									attr.GetColumnNames(out asLeftKeys, out asRightKeys);

									// inizializza la connessione
									m_oConnection.Keys = new Connection.KeyInfo[asLeftKeys.Length];

									// Keys is sized from the left names. A left name with no
									// mapped container property, or with no right counterpart,
									// leaves a null entry. Example: 3 left and 2 right names leave
									// Keys[2] null.
									for (int k = 0; k < asLeftKeys.Length; k++)
									{
										if (dicColumnProperties.ContainsKey(asLeftKeys[k]) &&
											k < asRightKeys.Length)
										{
											m_oConnection.Keys[k] = new Connection.KeyInfo();
											m_oConnection.Keys[k].Property = dicColumnProperties[asLeftKeys[k]];
											m_oConnection.Keys[k].Column = asRightKeys[k];
										}
									}
								}
							}
						}
					}
				}

				// Null when the container is null or no matching property with a RelationAttribute
				// exists.
				return m_oConnection;
			}
		}
		#endregion

		#region Metodi pubblici
		/// <summary>
		/// Restituisce informazioni su caricamento componente.
		/// </summary>
		/// <returns>
		/// Valore <see cref="bool"/> che rappresenta l'indicatore di avvenuto caricamento.
		/// <see langword="true"/> se l'informazione è disponibile già in memoria (avvenuto caricamento dal database).
		/// </returns>
		public virtual bool IsLoaded()
		{
			return m_bLoaded;
		}

		/// <summary>
		/// Imposta valore dello stato di caricamento.
		/// </summary>
		protected virtual void SetLoaded()
		{
			m_bLoaded = true;
		}

		/// <summary>
		/// Carica gli oggetti per l'attuale Connector.
		/// </summary>
		public virtual void Load()
		{
			// The base Load fetches nothing; it only marks the connector loaded, unless a Loading
			// handler cancels.
			if (!OnLoading())
			{
				m_bLoaded = true;

				OnLoaded();
			}
		}

		#region Eventi
		/// <summary>
		/// Evento sollevato prima del caricamento; può essere annullato.
		/// </summary>
		public event EventHandler<CancelEventArgs> Loading;
		/// <summary>
		/// Solleva l'evento <see cref="Loading"/> e restituisce lo stato di annullamento.
		/// </summary>
		protected virtual bool OnLoading()
		{
			// All handlers share one args object, so the last handler to write Cancel decides the
			// outcome.
			CancelEventArgs oArgs = new CancelEventArgs (false);

			if (Loading != null) 
				Loading(this, oArgs);

			return oArgs.Cancel;
		}
			
		/// <summary>
		/// Evento sollevato al termine del caricamento.
		/// </summary>
		public event EventHandler Loaded;
		/// <summary>
		/// Solleva l'evento <see cref="Loaded"/>.
		/// </summary>
		protected virtual void OnLoaded()
		{
			if (Loaded != null)
				Loaded(this, new System.EventArgs());
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Componente per le informazioni su connessioni a collegamento (da-n) ad n.
	/// </summary>
	/// <remarks>
	/// La classe <see cref="ChildrenConnector{T}"/> rappresenta la connessione da un'entità a n entità. Le modifiche
	/// alla collezione marcano come modificata l'entità contenitore.
	/// </remarks>
	[Serializable]
	public class ChildrenConnector<T> : Connector<T>, IList<T>, IList where T : BusinessEntity
	{
		#region Campi privati
		// collezione persistente
		private BusinessEntityCollection m_oCollection;
		#endregion

		#region Costruttori
		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ChildrenConnector{T}"/>.
		/// </summary>
		public ChildrenConnector(BusinessEntity oContainer)
			: base(oContainer)
		{
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Inizializza una nuova istanza o restituisce il riferimento alla collezione di proprietà del contenitore.
		/// </summary>
		/// <remarks>
		/// Al primo accesso alla proprietà, l'implementazione di <see cref="ChildrenConnector{T}"/> controllerà a runtime se la collezione è già stata
		/// scaricata dal database, e solamente successivamente tenterà di scaricare la collezione "proprietà"
		/// dal database.
		/// </remarks>
		public BusinessEntityCollection Collection
		{
			get
			{
				// The first read triggers Load. A cancelled load leaves the connector unloaded and the
				// collection null, so every later read retries Load; a failed load throws.
				if (!IsLoaded())
					Load();

				return m_oCollection;
			}

			// Modify is called only if a collection was already loaded, so the first assignment
			// does not mark the container. SetLoaded prevents a later read from reloading over the
			// assigned value.
			set
			{
				// in caso di cambiamento di collezione marca come modificato il contenitore corrente
				if (IsLoaded())
					m_oContainer.Modify();

				SetLoaded();

				// The old collection is detached first so its events no longer mark the container
				// modified.
				DetachCollectionEvents();
				m_oCollection = value;
				
				// controlla che il valore immesso non sia un valore nullo
				if (m_oCollection != null)
					m_oCollection.SetOwner(m_oContainer);

				AttachCollectionEvents();
			}
		}

		#region Metodi di IList<T>
		/// <summary>
		/// Determina l'indice di un elemento specifico all'interno della lista.
		/// </summary>
		/// <param name="item">Tipo il cui indice è da determinare all'interno della lista.</param>
		/// <returns>L'indice del tipo <c>T</c> specificato in caso esso appaia all'interno della lista, oppure -1.</returns>
		public int IndexOf(T item)
		{
			// IndexOf, Insert, RemoveAt and the indexer do not check for null, so after a cancelled
			// load they throw NullReferenceException instead of InvalidOperationException.
			return Collection.IndexOf(item);
		}

		/// <summary>
		/// Inserisce un elemento all'interno della lista corrente di <c>T</c> in corrispondenza di un indice specifico.
		/// </summary>
		/// <param name="index">Indice tradizionale che rappresenta l'indice di collocazione dell'oggetto all'interno della lista corrente.</param>
		/// <param name="item">Elemento T che rappresenta l'oggetto da inserire all'interno della lista in corrispondenza dell'indice specifico.</param>
		public void Insert(int index, T item)
		{
			Collection.Insert(index, item);
		}

		/// <summary>
		/// Rimuove un elemento dalla lista corrente di <c>T</c> in corrispondenza di un indice specifico.
		/// </summary>
		/// <param name="index">Indice dell'elemento da rimuovere</param>
		public void RemoveAt(int index)
		{
			Collection.RemoveAt(index);
		}

		/// <summary>
		/// Ottiene o imposta l'elemento all'indice specificato.
		/// </summary>
		/// <value>Elemento <c>T</c> all'indice specificato. Il valore può essere un valore <c>null</c></value>
		public T this[int index]
		{
			get
			{
				// An element that is not a T comes back as null.
				return Collection[index] as T;
			}

			set
			{
				Collection[index] = value;
			}
		}
		#endregion

		#region Metodi di ICollection<T>
		/// <summary>
		/// Aggiunge un tipo <c>T</c> a una <see cref="T:System.Collections.Generic.ICollection`1"></see>.
		/// </summary>
		/// <param name="item">Tipo <c>T</c> da aggiungere all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see>.</param>
		/// <exception cref="T:System.InvalidOperationException">
		/// La collezione non è disponibile.
		/// </exception>
		public void Add(T item)
		{
			// Reading Collection may itself trigger Load. Null means the load was cancelled.
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			Collection.Add(item);
		}

		/// <summary>
		/// Rimuove tutti i tipi <c>T</c> dalla <see cref="T:System.Collections.Generic.ICollection`1"></see>.
		/// </summary>
		/// <exception cref="T:System.InvalidOperationException">
		/// La collezione non è disponibile.
		/// </exception>
		public void Clear()
		{
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			Collection.Clear();
		}

		/// <summary>
		/// Determina se <see cref="T:System.Collections.Generic.ICollection`1"></see> contiene un valore specifico.
		/// </summary>
		/// <param name="item">Tipo <c>T</c> all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see></param>
		/// <returns>
		/// Il valore puù essere <see langword="true"/> se <paramref name="item"/> è trovato all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see>,
		/// in caso contrario <see langword="false"/>.
		/// </returns>
		public bool Contains(T item)
		{
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			return Collection.Contains(item);
		}

		/// <summary>
		/// Copia gli elementi di un <see cref="T:System.Collections.Generic.ICollection`1"></see> all'interno di un <see cref="T:System.Array"></see>, partendo da un particolare indice dell'array di destinazione.
		/// </summary>
		/// <param name="array"><see cref="T:System.Array"></see>che rappresenta un array unidimensionale che ha come destinazione gli elementi copiati dal <see cref="T:System.Collections.Generic.ICollection`1"></see>. <see cref="T:System.Array"></see>deve avere indicizzazione zero.</param>
		/// <param name="arrayIndex">Indice nell'array pari a zero che indica l'indice dell'elemento all'interno dell'array di destinazione e partendo dal quale l'indicizzazione deve cominciare.</param>
		public void CopyTo(T[] array, int arrayIndex)
		{
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			Collection.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Ottiene il numero di elementi contenuti all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see>.
		/// </summary>
		public int Count
		{
			get
			{
				if (Collection == null)
					throw new InvalidOperationException("Collection unavailable");

				return Collection.Count;
			}
		}

		/// <summary>
		/// Ottiene un valore che indica se <see cref="T:System.Collections.Generic.ICollection`1"></see> è di sola lettura.
		/// </summary>
		/// <value>True se il <see cref="T:System.Collections.Generic.ICollection`1"></see> è di sola lettura; in caso contrario, false.</value>
		public bool IsReadOnly
		{
			get
			{
				if (Collection == null)
					throw new InvalidOperationException("Collection unavailable");

				return Collection.IsReadOnly;
			}
		}

		/// <summary>
		/// Rimuove la prima occorrenza di un elemento di tipo specifico <c>T</c> dalla <see cref="T:System.Collections.Generic.ICollection`1"></see>.
		/// </summary>
		/// <param name="item">Elemento di tipo <c>T</c> all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see> da rimuovere.</param>
		/// <returns>
		/// true se <paramref name="item"/> viene rimosso e correttamente trovato all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see>; in caso contrario, false. Il metodo restituisce <see langword="false" /> anche se <paramref name="item"/> non viene trovato all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see>.
		/// </returns>
		/// <exception cref="T:System.InvalidOperationException">
		/// La collezione non è disponibile.
		/// </exception>
		public bool Remove(T item)
		{
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			return Collection.Remove(item);
		}
		#endregion

		#region Metodi di IEnumerator<T>
		/// <summary>
		/// Restituisce un'enumeratore che itera all'interno della collezione.
		/// </summary>
		/// <returns>
		/// Un oggetto di runtime <see cref="T:System.Collections.Generic.IEnumerator`1"></see> che può essere utilizzato come strumento di iterazione all'interno della <see cref="T:System.Collections.Generic.ICollection`1"></see> corrente.
		/// </returns>
		public IEnumerator<T> GetEnumerator()
		{
			if (Collection == null)
				throw new InvalidOperationException("Collection unavailable");

			return new ChildrenConnectorEnumerator<T>(Collection);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// This non-generic path has no null check and enumerates the collection directly.
			return ((System.Collections.IEnumerable)Collection).GetEnumerator();
		}

		#region Classe proprietaria dell'enumerazione
		/// <summary>
		/// Classe enumeratore per l'enumerazione di business object <see cref="BusinessEntity"/> strongly-typed gestiti dalla collection <see cref="BusinessEntityCollection"/>.
		/// </summary>
		private class ChildrenConnectorEnumerator<S> : IEnumerator<S> where S : BusinessEntity
		{
			#region Costruttori
			/// <summary>
			/// Initializes a new instance of the <see cref="ChildrenConnectorEnumerator&lt;S&gt;"/> class.
			/// </summary>
			/// <param name="oCollection">The collection from which create the <see cref="ChildrenConnectorEnumerator&lt;S&gt;"/> class.</param>
			/// <exception cref="ArgumentNullException">
			/// <paramref name="oCollection"/> passed as parameter is <c>null</c>.
			/// </exception>
			public ChildrenConnectorEnumerator(BusinessEntityCollection oCollection)
			{
				if (oCollection == null)
					throw new ArgumentNullException("oCollection");

				m_oCollectionEnumerator = oCollection.GetEnumerator();
			}
			#endregion

			#region Metodi privati
			private IEnumerator<BusinessEntity> m_oCollectionEnumerator;
			#endregion

			#region Metodi di IEnumerator<T>
			/// <summary>
			/// Gets the current strongly-typed business object to be iterated.
			/// </summary>
			/// <value>The current strongly-typed business object to be iterated by the <see cref="ChildrenConnectorEnumerator&lt;S&gt;"/>derived class.</value>
			public S Current
			{
				get
				{
					// An element that is not an S comes back as null.
					return m_oCollectionEnumerator.Current as S;
				}
			}

			/// <summary>
			/// Libera le risorse non gestite utilizzate.
			/// </summary>
			public void Dispose()
			{
				m_oCollectionEnumerator.Dispose();
			}
			#endregion

			#region Metodi di IEnumerator
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return m_oCollectionEnumerator.Current;
				}
			}

			/// <summary>
			/// Esegue l'avanzamento di un'unità dell'enumeratore alla posizione successiva all'interno della collection.
			/// </summary>
			/// <returns>true se l'enumeratore è avanzato all'elemento successivo; false se ha superato la fine della collezione.</returns>
			/// <exception cref="T:System.InvalidOperationException">
			/// La collezione è stata modificata dopo la creazione dell'enumeratore. 
			/// </exception>
			public bool MoveNext()
			{
				return m_oCollectionEnumerator.MoveNext();
			}

			/// <summary>
			/// Reimposta l'enumeratore alla posizione iniziale, prima del primo elemento della collection.
			/// </summary>
			/// <exception cref="T:System.InvalidOperationException">
			/// La collezione è stata modificata dopo la creazione dell'enumeratore. 
			/// </exception>
			public void Reset()
			{
				m_oCollectionEnumerator.Reset();
			}
			#endregion
		}
		#endregion
		#endregion
		#endregion

		#region Metodi pubblici
		/// <summary>
		/// Accetta le variazioni sulla collezione.
		/// </summary>
		public void AcceptChanges()
		{
			// Uses the field, so it never triggers a lazy load; nothing happens before a load.
			if (m_oCollection != null)
				m_oCollection.AcceptChanges();
		}
		#endregion

		#region Metodi privati
		private void AttachCollectionEvents()
		{
			if (m_oCollection != null)
			{
				m_oCollection.ListModified += m_oCollection_ListModified;
				m_oCollection.EntityAdded += m_oCollection_EntityAdded;
				m_oCollection.EntityRemoved += m_oCollection_EntityRemoved;
			}
		}

		private void DetachCollectionEvents()
		{
			if (m_oCollection != null)
			{
				m_oCollection.ListModified -= m_oCollection_ListModified;
				m_oCollection.EntityAdded -= m_oCollection_EntityAdded;
				m_oCollection.EntityRemoved -= m_oCollection_EntityRemoved;
			}
		}
		#endregion
		
		#region Metodi sovrascritti
		/// <summary>
		/// Carica gli oggetti per l'attuale Connector.
		/// </summary>
		public override void Load()
		{
			// A cancelled load leaves both the collection and the loaded state unchanged.
			if (OnLoading()) return;

			try
			{
				// Events are detached from any previous collection before it is replaced. The new
				// collection is created even when no handler or connection exists, so the result
				// is then an empty loaded collection.
				DetachCollectionEvents();

				// prima cerca un reader della relazione nell'entity handler;
				// in sua assenza recupera dal database i dati relazionali specificati dalla
				// connection di questo componente
				m_oCollection = new BusinessEntityCollection(m_oContainer);

				AttachCollectionEvents();

				#region Dal database
				// ottiene l'entity handler per il tipo T
				DbEntityHandler<T> oHandler = DataContext.GetHandler<T>();

				// prova a lanciare un reader aggregato
				if (oHandler != null && Connection != null)
				{
					Type tHandlerType = oHandler.GetType();
					MethodInfo[] aMInfos = tHandlerType.GetMethods();
					bool bCreatedFromReader = false;

					// Parameter values come from the container through the connection's keys.
					DataParameter[] aParameters = Connection.GetParameters(m_oContainer);

					// controlla se esiste un reader della relazione
					for (int k = 0; k < aMInfos.Length; k++)
					{
						// The first handler method whose ChildrenReaderAttribute matches the
						// relation name wins. It is invoked on the handler registered under T's
						// full name, with the parameter array passed as its single argument.
						object[] aAttributes = aMInfos[k].GetCustomAttributes(typeof(ChildrenReaderAttribute), true);

						foreach (object oAttribute in aAttributes)
						{
							if (((ChildrenReaderAttribute)oAttribute).RelationName == Connection.Name)
							{
								IList aEntities = (IList)aMInfos[k].Invoke(EntityHandler.EntityHandlers[typeof(T).FullName],
									new object[] { aParameters });

								// DataHandlerAdd skips the collection events, so filling the
								// collection does not mark the container modified.
								foreach (BusinessEntity entity2 in aEntities)
								{
									// effettua la modifica dell'attributo interno bypassando gli eventi pubblici
									// della collezione che vanno a fare la modifica del relazionamento
									m_oCollection.DataHandlerAdd(entity2);
								}

								bCreatedFromReader = true;
								break;
							}
						}

						if (bCreatedFromReader)
							break;
					}

					if (!bCreatedFromReader)
					{
						Repository<T> oRep = new Repository<T>();
						// Element 0 is an optional qualifier and element 1 the table name, each
						// wrapped in the formatter tags. Example, with tags "[" and "]", qualifier
						// "x" and table "y": "[x].[y]".
						string[] asTableNameAttr = MiveRo.Framework.Data.Reflection.ReflectionHelper.GetUniqueTableName(typeof(T));

						// Starting from TrueExpression means that with zero keys the query has no
						// key condition and loads every T.
						BooleanExpression oExpr = new TrueExpression();
						for (int j = 0; j < Connection.Keys.Length; j++)
						{
							AtomicExpression oCurrExpr = new AtomicExpression();
							oCurrExpr.LeftOperand = new FieldExpression { Value = Connection.Keys[j].Column };

							StringBuilder oNameBuilder = new StringBuilder();

							if (!string.IsNullOrEmpty(asTableNameAttr[0]))
								oNameBuilder.AppendFormat("{0}{1}{2}.",
															Configuration.GetFormatter().OpeningTag,
															asTableNameAttr[0].Trim(),
															Configuration.GetFormatter().ClosingTag);

							oNameBuilder.AppendFormat("{0}{1}{2}",
														Configuration.GetFormatter().OpeningTag,
														asTableNameAttr[1].Trim(),
														Configuration.GetFormatter().ClosingTag);

							// The table prefix is locked so later prefixing cannot replace it.
							oCurrExpr.LeftOperand.AddPrefix(oNameBuilder.ToString(), true);
							oCurrExpr.Mode = ConditionModes.Equals;
							// aParameters[j] must line up with Keys[j]. A null Keys entry or a
							// shorter parameter array throws, and the catch below handles it.
							oCurrExpr.RightOperand = new ParameterExpression { Name = aParameters[j].ColumnName };

							oExpr = oExpr.Merge(LogicModes.And, oCurrExpr);
						}

						IList<T> aEntities = oRep.WhereOnRoot(oExpr).SelectAll(false, aParameters);

						foreach (T oEntity in aEntities)
						{
							BusinessEntity entity = oEntity as BusinessEntity;

							// effettua la modifica dell'attributo interno bypassando gli eventi pubblici
							// della collezione che vanno a fare la modifica del relazionamento
							m_oCollection.DataHandlerAdd(entity);
						}
					}
				}
				#endregion

				// Loaded is set only after the children have been added without error.
				SetLoaded();
				OnLoaded();
			}

			catch (System.Exception ex)
			{
				// Any failure leaves the collection null and the connector unloaded. The exception
				// is logged with its details and rethrown, and the next Collection read retries the load.
				DetachCollectionEvents();
				m_oCollection = null;
				VSDiagnosticLogger.Diagnostic.DiagnosticLog(
					ApplicationLayers.BusinessLayer,
					SeverityLevels.Exception, 
					"Error performing lazy load: " + ex.ToString(), 
					null,
					"Controllare l'entity handler");
				throw;
			}
		}
		#endregion

		#region Metodi di connessione
		/// <summary>
		/// The container is marked modified before the event is forwarded to subscribers.
		/// </summary>
		private void m_oCollection_EntityRemoved(object sender, BusinessEntityCollectionEventArgs e)
		{
			// contenitore editato in presenza di cambiamenti nella collezione
			if (m_oContainer != null)
				m_oContainer.Modify();

			if (EntityRemoved != null)
				EntityRemoved(this, e);
		}

		private void m_oCollection_EntityAdded(object sender, BusinessEntityCollectionEventArgs e)
		{
			// contenitore editato in presenza di cambiamenti nella collezione
			if (m_oContainer != null)
				m_oContainer.Modify();

			if (EntityAdded != null)
				EntityAdded(this, e);
		}

		private void m_oCollection_ListModified(object sender, System.EventArgs e)
		{
			// contenitore editato in presenza di cambiamenti nella collezione
			if (m_oContainer != null)
				m_oContainer.Modify();

			if (ListModified != null)
				ListModified(this, e);
		}
		#endregion

		#region Eventi
		/// <summary>
		/// Evento sollevato quando la collezione viene modificata.
		/// </summary>
		public event EventHandler ListModified;
		/// <summary>
		/// Evento sollevato quando un'entità viene aggiunta alla collezione.
		/// </summary>
		public event EventHandler<BusinessEntityCollectionEventArgs> EntityAdded;
		/// <summary>
		/// Evento sollevato quando un'entità viene rimossa dalla collezione.
		/// </summary>
		public event EventHandler<BusinessEntityCollectionEventArgs> EntityRemoved;
		#endregion

		#region Metodi di implementazione di IList
		/// <summary>
		/// Adds an item to the <see cref="T:System.Collections.IList"></see>.
		/// </summary>
		/// <param name="value">The <see cref="T:System.Object"></see> to add to the <see cref="T:System.Collections.IList"></see>.</param>
		/// <returns>The index of the new element.</returns>
		public int Add(object value)
		{
			// A value that is not a T throws InvalidCastException.
			Add((T)value);

			return Count - 1;
		}

		/// <summary>
		/// Determines whether the <see cref="T:System.Collections.IList"></see> contains a specific value.
		/// </summary>
		/// <param name="value">The <see cref="T:System.Object"></see> to locate in the <see cref="T:System.Collections.IList"></see>.</param>
		/// <returns>
		/// true if the <see cref="T:System.Object"></see> is found in the <see cref="T:System.Collections.IList"></see>; otherwise, false.
		/// </returns>
		public bool Contains(object value)
		{
			return Contains((T)value);
		}

		/// <summary>
		/// Determines the index of a specific item in the <see cref="T:System.Collections.IList"></see>.
		/// </summary>
		/// <param name="value">The <see cref="T:System.Object"></see> to locate in the <see cref="T:System.Collections.IList"></see>.</param>
		/// <returns>
		/// The index of <paramref name="value"/> if found in the list; otherwise, -1.
		/// </returns>
		public int IndexOf(object value)
		{
			return IndexOf((T)value);
		}

		/// <summary>
		/// Inserts an item to the <see cref="T:System.Collections.IList"></see> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="T:System.Object"></see> to insert into the <see cref="T:System.Collections.IList"></see>.</param>
		public void Insert(int index, object value)
		{
			Insert(index, (T)value);
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="T:System.Collections.IList"></see> has a fixed size.
		/// </summary>
		/// <returns>Always false.
		/// </returns>
		public bool IsFixedSize
		{
			// la collezione non ha dimensione fissa
			get { return false; }
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the <see cref="T:System.Collections.IList"></see>.
		/// </summary>
		/// <param name="value">The <see cref="T:System.Object"></see> to remove from the <see cref="T:System.Collections.IList"></see>.</param>
		public void Remove(object value)
		{
			Remove((T)value);
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <returns>The element at the specified index.</returns>
		object System.Collections.IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}
		#endregion

		#region Metodi di implementazione di ICollection
		/// <summary>
		/// Copies the elements of an <see cref="T:System.Collections.ICollection"></see> to an <see cref="T:System.Array"></see>, starting at a particular <see cref="T:System.Array"></see> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="T:System.Array"></see>that is the destination of the elements copied from <see cref="T:System.Collections.ICollection"></see>. The <see cref="T:System.Array"></see> must have zero-based indexing.</param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(Array array, int index)
		{
			// The array must actually be a T[]; any other array throws InvalidCastException.
			CopyTo((T[])array, index);
		}

		/// <summary>
		/// Gets a value indicating whether access to the <see cref="T:System.Collections.ICollection"></see> is synchronized.
		/// </summary>
		/// <returns>Always false.
		/// </returns>
		public bool IsSynchronized
		{
			// non si desidera alcuna sincronizzazione speciale
			get { return false; }
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"></see>.
		/// </summary>
		public object SyncRoot
		{
			// l'istanza corrente è il sync root
			get { return this; }
		}
		#endregion
	}
}
