/*
 * A boolean flag whose Set, Reset and IsSet each take the same private lock, so every read and
 * write of the value is serialized across threads. Its initial value comes from the constructor
 * and defaults to false.
 */
namespace MiveRo.Framework.Threading
{
    public class SynchronizedFlag
    {
        private bool m_bFlagValue;
        private object m_oSyncObject = new object();

        public SynchronizedFlag()
        {
        }
        public SynchronizedFlag(bool bSet)
        {
            m_bFlagValue = bSet;
        }

        public void Set()
        {
            lock (m_oSyncObject)
            {
                m_bFlagValue = true;
            }
        }
        public void Reset()
        {
            lock (m_oSyncObject)
            {
                m_bFlagValue = false;
            }
        }
        public bool IsSet()
        {
            lock (m_oSyncObject)
            {
                return m_bFlagValue;
            }
        }
    }
}
