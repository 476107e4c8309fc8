namespace MiveRo.Framework.Windows.Messaging
{
    using System.Collections.Generic;

    /// <summary>
    /// Smista i messaggi ai target registrati per il loro tipo.
    /// </summary>
    public static class Mediator
    {
        private static object s_oSyncRoot = new object();
        private static Dictionary<string, List<IMessageTarget>> s_oTargets = new Dictionary<string, List<IMessageTarget>>();

        /// <summary>
        /// Registra un target per i messaggi di tipo TMessage
        /// </summary>
        public static void Register<TMessage>(IMessageTarget oTarget) where TMessage : BaseMessage
        {
            string sMessageID = typeof(TMessage).FullName;
            lock (s_oSyncRoot)
            {
                if (!s_oTargets.ContainsKey(sMessageID))
                {
                    s_oTargets.Add(sMessageID, new List<IMessageTarget>());
                }
                if (!s_oTargets[sMessageID].Contains(oTarget))
                {
                    s_oTargets[sMessageID].Add(oTarget);
                }
            }
        }

        /// <summary>
        /// Consegna il messaggio ai target registrati che lo accettano: a tutti se il messaggio e'
        /// broadcast, altrimenti al primo.
        /// </summary>
        public static void SendMessage(BaseMessage oMsg)
        {
            List<IMessageTarget> aoTargets;
            lock (s_oSyncRoot)
            {
                if (oMsg == null || !s_oTargets.ContainsKey(oMsg.MessageID)) return;
                aoTargets = new List<IMessageTarget>(s_oTargets[oMsg.MessageID]);
            }

            foreach (IMessageTarget oTarget in aoTargets)
            {
                if (oTarget.IsMessageAccepted(oMsg))
                {
                    oTarget.ReceiveMessage(oMsg);
                    if (!oMsg.Broadcast) break;
                }
            }
        }
    }
}
