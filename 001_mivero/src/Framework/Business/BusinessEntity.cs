using System;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Business.Attributes;

namespace MiveRo.Framework.Business;

/// <summary>
/// Základní třída entit.
/// </summary>
[Serializable()]
public abstract class BusinessEntity : System.ComponentModel.IEditableObject
{

    #region Events

    /// <summary>
    /// Raised only when the state actually changes, whether through the State setter,
    /// SetAsModified, Modify or Delete; the event arguments always pass cancel as false.
    /// </summary>
    public event System.EventHandler<BusinessEntityEventArgs> EntityStateChanged;

    #endregion

    #region Properties

    /// <summary>
    /// Zde ukládáme Primary Key entity
    /// </summary>
    public object[] Keys
    {
        get
        {
            return m_aKeys;
        }
        set
        {
            m_aKeys = value;
        }
    }

    /// <summary>
    /// Zde je úmyslně State public. Toto je jediná proměnná zde kterou může 
    /// framework nastavit aniž by to zvýšilo state entity na hodnotu Modified
    /// </summary>
    public EntityState State
    {
        get
        {
            return m_oState;
        }
        // Unlike SetAsModified this setter assigns any state directly, with no config check, and
        // fires EntityStateChanged only when the new value differs from the current one.
        set
        {
            bool bChanged = false;
            if (value != m_oState)
                bChanged = true;
            m_oState = value;
            if (bChanged)
                OnStateChanged();
        }
    }

    /// <summary>
    /// Indikuje zda entita je právě serializována
    /// </summary>
    public bool Serializing
    {
        get
        {
            // Reads and writes lock on the entity instance, so any other code that locks this
            // object contends with this flag.
            lock (this)
            {
                return m_bSerializing;
            }
        }
        set
        {
            lock (this)
            {
                m_bSerializing = value;
            }
        }
    }

    /// <summary>
    /// Jedná se o kopii? Pokud ano pak entita je ve stavu Created.
    /// </summary>
    public bool IsClone
    {
        get
        {
            return m_bIsClone;
        }
        set
        {
            m_bIsClone = value;
        }
    }

    /// <summary>
    /// Jednoduché hodnoty nastavované buď ručně při logice nebo při komunikaci ze serveru na klienta
    /// </summary>
    public SerializableDictionary<string, object> ReadOnlyProperties
    {
        set
        {
            m_aoReadOnlyProperties = value;
        }
        get
        {
            return m_aoReadOnlyProperties;
        }
    }

    #endregion

    #region Functions

    /// <summary>
    /// Metoda pro získání hodnoty zadaného klíče.
    /// </summary>
    /// <param name="sKey">Najde zadaný klíč</param>
    /// <returns>Vrací NULL pokud se pokoušíte získat hodnotu neexistujícího klíče nebo pokud je v poli jiný objekt než string</returns>
    public string GetDictionaryString(string sKey)
    {
        // Throws if ReadOnlyProperties has been set to null; a missing key or a value of another
        // type yields null rather than an exception.
        object value;
        if (!ReadOnlyProperties.ContainsKey(sKey))
            return null;
        value = ReadOnlyProperties[sKey];
        if (value is string)
            return (string)value;
        else
            return null;
    }

    /// <summary>
    /// Metoda pro získání hodnoty zadaného klíče.
    /// </summary>
    /// <param name="sKey">Zadaný klíč.</param>
    /// <returns>Vrátí NULL pokud se pokoušíte získat hodnotu neexistujícího klíče, pokud v poli není decimal</returns>
    public decimal? GetDictionaryDecimal(string sKey)
    {
        object value;
        if (!ReadOnlyProperties.ContainsKey(sKey))
            return null;
        value = ReadOnlyProperties[sKey];
        if (value is decimal)
            return (decimal)value;
        else
            return null;

    }

    /// <summary>
    /// Metoda pro získání hodnoty zadaného klíče.
    /// </summary>
    /// <param name="sKey">Zadaný klíč.</param>
    /// <returns>
    /// Pokud položka neexistuje vrátí default(T). 
    /// Pokud položka existuje ale není typu T vrátí default(T)
    /// </returns>
    public T GetReadOnlyValue<T>(string sKey)
    {
        if (ReadOnlyProperties.ContainsKey(sKey))
        {
            // A stored null for a value type returns default(T) explicitly, so for example an int
            // lookup of a null entry gives 0.
            if (typeof(T).IsValueType && ReadOnlyProperties[sKey] == null)
                return default(T);

            // A stored value of a different type also yields default(T), so callers cannot tell a
            // missing key from a mismatched one.
            if (ReadOnlyProperties[sKey] is T)
                return (T)ReadOnlyProperties[sKey];
        }

        return default(T);
    }

    #endregion

    #region Constructors

    public BusinessEntity()
    {
        m_aoReadOnlyProperties = new SerializableDictionary<string, object>();
    }

    #endregion

    #region Protected inner methods

    /// <summary>
    /// Walks the whole type hierarchy so private fields declared in base classes are included,
    /// since GetFields with NonPublic does not return inherited private fields.
    /// </summary>
    private System.Collections.Generic.List<System.Reflection.FieldInfo> GetFields(Type oType)
    {
        System.Collections.Generic.List<System.Reflection.FieldInfo> coList;
        System.Reflection.FieldInfo[] aoFields;
        coList = new System.Collections.Generic.List<System.Reflection.FieldInfo>();
        aoFields = oType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        if (aoFields != null)
        {
            for (int i = 0; i < aoFields.Length; i++)
            {
                // Delegate-typed fields are skipped so that event subscribers, such as
                // EntityStateChanged handlers, are not copied onto the target.
                if (!aoFields[i].FieldType.IsSubclassOf(typeof(Delegate)))
                    coList.Add(aoFields[i]);
            }
        }

        if (oType.BaseType != null)
            coList.AddRange(GetFields(oType.BaseType));

        return coList;
    }

    public void ShallowCopy(BusinessEntity oMaster)
    {
        System.Collections.Generic.List<System.Reflection.FieldInfo> coFields;
        // Field lists come from one type and are applied to the other, so both must be exactly the
        // same runtime type.
        if (GetType() != oMaster.GetType())
            throw new InvalidOperationException("ShallowCopy works only with the same types on both sides!");

        coFields = GetFields(oMaster.GetType());
        for (int i = 0; i < coFields.Count; i++)
        {
            object value;
            value = coFields[i].GetValue(oMaster);
            coFields[i].SetValue(this, value);
            // Assigned through the setter, so EntityStateChanged on this entity fires once if the
            // master's state differs.
            State = oMaster.State;
        }

        // Merges the read-only values into this entity's dictionary: keys from the master
        // overwrite or add entries, and keys present only here remain.
        oMaster.CopyReadOnlyPropertiesToEntity(this);
    }

    public virtual bool Validate(System.Collections.Generic.List<ValidatingResult> aoFoundProblems)
    {
        return true;
    }

    /// <summary>
    /// Tato metoda je volána při pokusu o provedení změny v obsahu / properties entity. Pokud je v BusinessLayerConfig EnableSetAsModified
    /// nastaven na true, je nezměněná entita označena jako upravená.
    /// </summary>
    protected void SetAsModified()
    {
        // Only an Unchanged entity is raised to Modified; Created and Deleted states are never
        // downgraded by an edit.
        if (BusinessLayerConfig.EnableSetAsModified && m_oState == EntityState.Unchanged)
        {
            m_oState = EntityState.Modified;
            OnStateChanged();
        }
    }

    /// <summary>
    /// Označí nezměněnou entitu jako upravenou bez ohledu na nastavení BusinessLayerConfig.
    /// </summary>
    public virtual void Modify()
    {
        if (m_oState == EntityState.Unchanged)
        {
            m_oState = EntityState.Modified;
            OnStateChanged();
        }
    }

    /// <summary>
    /// Označí entitu jako smazanou. Nově vytvořená entita se místo toho vrátí do stavu Unchanged.
    /// </summary>
    public virtual void Delete()
    {
        // Deleting a Created entity cancels the creation instead of marking it Deleted, so nothing
        // is sent to storage; a second Delete is a no-op.
        if (m_oState == EntityState.Created)
        {
            m_oState = EntityState.Unchanged;
            OnStateChanged();
        }
        else if (m_oState != EntityState.Deleted)
        {
            m_oState = EntityState.Deleted;
            OnStateChanged();
        }
    }

    /// <summary>
    /// Signature matches System.EventHandler so this can subscribe to change events of child lists.
    /// </summary>
    public void ListModified(object sender, System.EventArgs e)
    {
        SetAsModified();
    }

    public virtual BusinessEntity Clone()
    {
        return null;
    }

    public virtual void SetCloned()
    {
        // Assigned before IsClone, so handlers of EntityStateChanged see IsClone still at its old
        // value.
        State = EntityState.Created;
        IsClone = true;
    }

    public void CopyReadOnlyPropertiesToEntity(BusinessEntity oEntity)
    {
        // Copying onto itself is skipped, since it would rewrite every entry with its own value.
        if (object.ReferenceEquals(this, oEntity))
            return;

        // Keys are snapshotted first so the loop does not enumerate the dictionary it reads from.
        System.Collections.Generic.List<string> coKeys;
        coKeys = new System.Collections.Generic.List<string>();

        foreach (string oKey in ReadOnlyProperties.Keys)
        {
            coKeys.Add(oKey);
        }


        object oValue;
        foreach (string oKey in coKeys)
        {
            oValue = this.ReadOnlyProperties[oKey];

            if (oEntity.ReadOnlyProperties.ContainsKey(oKey))
                oEntity.ReadOnlyProperties[oKey] = oValue;
            else
                oEntity.ReadOnlyProperties.Add(oKey, oValue);

        }

    }

    protected void OnStateChanged()
    {
        if (EntityStateChanged != null)
        {
            BusinessEntityEventArgs oEventArgs;
            oEventArgs = new BusinessEntityEventArgs(false, this);
            EntityStateChanged(this, oEventArgs);
        }
    }

    #endregion

    #region protected members

    /// <summary>
    /// identifikator entity pro ukladani a obnovu
    /// </summary>
    protected object[] m_aKeys;

    /// <summary>
    /// stav urcuje zda se jedna o vytvoreni, zmenu, smazani nebo zadne
    /// </summary>
    protected EntityState m_oState;

    /// <summary>
    /// Indikuje zda entita je právě serializována.
    /// </summary>
    private bool m_bSerializing;

    private bool m_bIsClone;

    private SerializableDictionary<string, object> m_aoReadOnlyProperties;

    #endregion

    /// <summary>
    /// Keyed by property name; it is filled by BeginEdit and emptied by EndEdit or CancelEdit.
    /// </summary>
    protected SerializableDictionary<string, object> m_oProperitesBackup = new SerializableDictionary<string, object>();

    /// <summary>
    /// Callas when editin session begins
    /// </summary>
    public virtual void BeginEdit()
    {
        if (m_oProperitesBackup.Count > 0)
            return;

        m_oProperitesBackup.Clear();

        Type cType = this.GetType();

        // Only public properties with both a getter and a setter are captured, so state kept in
        // fields alone is not restored by CancelEdit.
        System.Reflection.PropertyInfo[] aProperties = cType.GetProperties();

        if(aProperties != null)
        {
            for (int i = 0; i < aProperties.Length; ++i)
			{
                if (aProperties[i].CanRead && aProperties[i].CanWrite)
			    {
                    m_oProperitesBackup[aProperties[i].Name] = aProperties[i].GetValue(this, null);
			    }
			}
        }
        
    }

    /// <summary>
    /// Restores previous state
    /// </summary>
    public virtual void CancelEdit()
    {
        Type cType = this.GetType();

        System.Reflection.PropertyInfo[] aProperties = cType.GetProperties();

        if (aProperties != null)
        {
            for (int i = 0; i < aProperties.Length; ++i)
            {
                if (aProperties[i].CanRead && aProperties[i].CanWrite && m_oProperitesBackup.ContainsKey(aProperties[i].Name))
                {
                    // Every readable and writable property is looked up in the backup; properties
                    // without a stored value are left untouched.
                    aProperties[i].SetValue(this, m_oProperitesBackup[aProperties[i].Name], null);
                }
            }
        }

        m_oProperitesBackup.Clear();
    }

    /// <summary>
    /// Ends editing session, clears cached values and marks the entity as modified
    /// </summary>
    public virtual void EndEdit()
    {
        m_oProperitesBackup.Clear();
        // EndEdit marks an Unchanged entity Modified even when no property value changed.
        Modify();
    }
}
