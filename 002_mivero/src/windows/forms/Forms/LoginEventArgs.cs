/*
 * Holds a user name, password and PIN for a login attempt, plus a LoginResult flag that starts
 * false and changes only through its setter.
 */
using System;

namespace mivero.windows.forms.Forms
{
    public class LoginEventArgs : EventArgs
    {
        private string m_sUser;
        private string m_sPassword;
        private string m_sPinCode;
        private bool m_bLoginResult;

        public string User
        {
            get{ return m_sUser; }
            set{ m_sUser = value; }
        }

        public string Password
        {
            get{ return m_sPassword; }
            set{ m_sPassword = value; }
        }

        public string PinCode
        {
            get{ return m_sPinCode; }
            set{ m_sPinCode = value; }
        }

        public bool LoginResult
        {
            get { return m_bLoginResult; }
            set { m_bLoginResult = value; }
        }

        /// <summary>
        /// Uses empty strings rather than null, so code reading these properties can call string
        /// methods without a null check.
        /// </summary>
        public LoginEventArgs()
        {
            this.m_sUser = "";
            this.m_sPassword = "";
            this.m_sPinCode = "";
            this.m_bLoginResult = false;
        }

        /// <summary>
        /// Arguments are stored as given, so null ones stay null; the result still starts false.
        /// </summary>
        public LoginEventArgs(string sUser, string sPassword, string sPin)
        {
            this.m_sUser	= sUser;
            this.m_sPassword	= sPassword;
            this.m_sPinCode = sPin;
            this.m_bLoginResult = false;
        }
    }
}
