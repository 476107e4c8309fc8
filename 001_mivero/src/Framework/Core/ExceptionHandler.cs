/*
 * Routes exceptions through one replaceable process-wide handler object: each static Handle call
 * fetches the current instance and forwards to its virtual two-argument InstanceHandle. The static
 * constructor installs a base instance whose InstanceHandle does nothing, so exceptions are
 * dropped until RegisterHandler supplies a subclass that overrides it. The one-argument form
 * forwards with an empty message.
 */
using System;
using System.Web;

namespace MiveRo.Framework.Core
{
    public class ExceptionHandler
    {
        #region Protected Static Members
        private static ExceptionHandler s_oDefaultHandler;
        #endregion

        #region Protected Constructors
        static ExceptionHandler()
        {
            s_oDefaultHandler = new ExceptionHandler();
        }

        protected ExceptionHandler()
        {
        } 
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Replaces the instance for all later Handle calls; registering null makes every Handle
        /// call throw a NullReferenceException.
        /// </summary>
        public static void RegisterHandler(ExceptionHandler oNewHanlder)
        {
            s_oDefaultHandler = oNewHanlder;
        }

        public static ExceptionHandler GetInstance()
        {
            return s_oDefaultHandler;
        }

        public static void Handle(Exception oException)
        {
            GetInstance().InstanceHandle(oException);            
        }


        public static void Handle(string sMessage, Exception oException)
        {
            GetInstance().InstanceHandle(sMessage, oException);
        }
        #endregion

        #region Protected Methods
        /*子类*/
        protected virtual void InstanceHandle(string sMessage, Exception oExpcetion)
        {
        }

        protected void InstanceHandle(Exception oExpcetion)
        {
            InstanceHandle(string.Empty, oExpcetion);
        } 
        #endregion
    }
}
