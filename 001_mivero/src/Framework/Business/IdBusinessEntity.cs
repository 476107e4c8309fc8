/*
 * Entity whose primary key is a single int, kept as the only element of the inherited key array.
 * EntityId reads and writes that element. Equality, hashing and the == and != operators all go
 * through EntityId. Two Created entities compare by reference instead, as does any comparison made
 * while XmlSerializer.Serialize is on the call stack.
 */
using System;
using MiveRo.Framework.Business.Logic;

namespace MiveRo.Framework.Business;

/// <summary>
/// Entita s int Id klicem
/// </summary>
[Serializable]
public class IdBusinessEntity : BusinessEntity
{
    #region Properties
   

    /// <summary>
    /// Id Entity  ve tvaru int. 
    /// </summary>
    public int EntityId
    {
        // Null, empty and multi-key arrays all throw InvalidStateException. The single key is
        // unboxed as int, so a key of any other type makes the cast fail.
        get
        {
            if (m_aKeys == null)
                throw new InvalidStateException();

            if (m_aKeys.Length == 0)
                throw new InvalidStateException();

            if (m_aKeys.Length == 1)
                return (int)m_aKeys[0];

            throw new InvalidStateException();
        }
        set
        {
            if (m_aKeys == null)
                throw new InvalidStateException();

            if (m_aKeys.Length == 0)
                throw new InvalidStateException();

            if (m_aKeys.Length == 1)
                m_aKeys[0] = value;
            else
                throw new InvalidStateException();
        }
    }

    public byte[] Timestamp
    {
        get
        {
            return m_aTimestamp;
        }
        set
        {
            m_aTimestamp = value;
        }
    }

    private byte[] m_aTimestamp = new byte[8];
    #endregion

    #region Constructors

    public IdBusinessEntity()
    {
        // One slot holding a boxed 0, so EntityId works on a freshly constructed entity.
        m_aKeys = new object[1];
        m_aKeys[0] = 0;
    }

    #endregion

    #region Functions

    public override bool Equals(object obj)
    {
        System.Diagnostics.StackTrace oTrace;
        oTrace = new System.Diagnostics.StackTrace();

        // Walks the whole call stack. If any frame is XmlSerializer.Serialize, only reference
        // equality counts.
        for (int i = 0; i < oTrace.FrameCount; i++)
        {
            if (oTrace.GetFrame(i).GetMethod().Name == "Serialize" && oTrace.GetFrame(i).GetMethod().DeclaringType.FullName == "System.Xml.Serialization.XmlSerializer")
                return object.ReferenceEquals(this, obj);
        }

        if (obj is IdBusinessEntity)
        {
            if (GetType() != obj.GetType())
                return false;

            IdBusinessEntity oEntity = obj as IdBusinessEntity;
            // New entities all start with Id 0, so two Created entities are equal only when they
            // are the same object.
            if (oEntity.State == EntityState.Created && State == EntityState.Created)
                return object.ReferenceEquals(this, obj);

            if (oEntity.EntityId == EntityId)
                return true;
            else
                return false;
        }
        else
            return false;
    }

    public override int GetHashCode()
    {
        // Hash is derived from the Id, so entities equal by Id produce the same hash code.
        return EntityId.GetHashCode();
    }

    /// <summary>
    /// The null checks come first so Equals is called only on a non-null left side. Two nulls are
    /// equal.
    /// </summary>
    public static bool operator ==(IdBusinessEntity oFirst, IdBusinessEntity oSecond)
    {
        if (oFirst is null && oSecond is not null)
            return false;
        if (oFirst is not null && oSecond is null)
            return false;
        else if (oFirst is null && oSecond is null)
            return true;
        else
            return oFirst.Equals(oSecond);
    }

    public static bool operator !=(IdBusinessEntity oFirst, IdBusinessEntity oSecond)
    {
        if (oFirst is null && oSecond is not null)
            return true;
        if (oFirst is not null && oSecond is null)
            return true;
        else if (oFirst is null && oSecond is null)
            return false;
        else
            return !oFirst.Equals(oSecond);
    }

    public virtual IdBusinessItem ToIdBusinessItem()
    {
        // The collection initializer adds the ToString text to the item's existing Items
        // collection.
        return new IdBusinessItem() { ItemId = this.EntityId, Items = { this.ToString() } };
    }

    public override string ToString()
    {
        string sText;
        sText = base.ToString();
        sText += ": Entity Id = ";
        sText += this.EntityId;
        return sText;
    }

    public override void SetCloned()
    {
        base.SetCloned();
        // The base call has already set the state to Created, so this clone with Id 0 compares by
        // reference with other new entities.
        EntityId = 0;
    }

    #endregion
}
