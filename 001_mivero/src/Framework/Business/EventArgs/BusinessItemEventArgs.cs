/*
 * Event data carrying an IdBusinessItem and a cancel flag passed to the NullableEventArgs base.
 * The item can be given at construction or set later through BusinessItem.
 */
namespace MiveRo.Framework.Business.EventArgs;

public class BusinessItemEventArgs : NullableEventArgs
{
    private IdBusinessItem m_oBusinessItem;

    public BusinessItemEventArgs()
    { }

    public BusinessItemEventArgs(IdBusinessItem oItem)
    {
        m_oBusinessItem = oItem;
    }

    public BusinessItemEventArgs(bool bCancel, IdBusinessItem oItem)
        : base(bCancel)
    {
        m_oBusinessItem = oItem;
    }

    public IdBusinessItem BusinessItem
    {
        get
        {
            return m_oBusinessItem;
        }
        set
        {
            m_oBusinessItem = value;
        }
    }
}
