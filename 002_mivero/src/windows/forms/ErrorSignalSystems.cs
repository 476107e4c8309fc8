/*
 * Reports errors to a support channel, either as an issue in a Mantis bug tracker through
 * MantisConnect or as a mail sent directly over SMTP or through the FeedBackService web service.
 * All settings are public static fields that callers set before reporting. The short overloads
 * fill in defaults and pass through to the fullest overload of the same name. Every send path puts
 * the text from GetMachineInfos in front of the body before sending. The Mantis session is created
 * on the first issue and reused for every later one, and MantisProject must be set first or no
 * issue is filed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Web.Services;

using Futureware.MantisConnect;

using mivero.Logger;
using mivero.windows.forms.biz.mivero.www;

namespace mivero.windows.forms
{
    public class ErrorSignalSystems
    {
        #region Proprietà
        //-----------------------------
        public static string MantisProject = null;
        public static string MantisCategory = "";
        public static string MantisUser = "segnalazioni";
        public static string MantisPassword = "<MANTIS_PASSWORD>";
        public static string MantisUrl = "http://www.bugtracker-host.example/mantis/mc/mantisconnect.php";

        /// <summary>
        /// Created and connected on the first AddMantisIusse call and kept for every later call;
        /// its Username is written into each issue as the reporter.
        /// </summary>
        private static Futureware.MantisConnect.Session
            m_oMantisSession = null;

        //-----------------------------
        // impostazioni per tlr email
        public static string SenderAddress = "segnalazioni@feedback-host.example";
        /// <summary>
        /// Read once when the type is initialized, so later changes to the application's product
        /// name do not reach this field.
        /// </summary>
        public static string SenderName = Application.ProductName;

        public static string DestinationMailAddress = "segnalazioni@feedback-host.example";
        public static string MailServer = "smtp.feedback-host.example";
        public static string AccountUserId = "segnalazioni@feedback-host.example";
        public static string AccountPassword = "<SMTP_PASSWORD>";

        /// <summary>
        /// Every address in this list is added as CC to each SMTP mail and passed as an array to
        /// the web service.
        /// </summary>
        public static List<string> StandardCCList = new List<string>();

        /// <summary>
        /// Default subject used by the shorter mail overloads: the product name, " v." and the
        /// product version.
        /// </summary>
        public static string MailSubject = Application.ProductName + " v." + Application.ProductVersion;

        /// <summary>
        /// Read by SendMailAsConfigured: true sends through FeedBackService, false sends through
        /// SmtpClient.
        /// </summary>
        public static bool UseWebServices = true;

        //---------------------------------
        // NEW version
        public static bool SignalExceptionAsMail = true;

        public static bool SignalExceptionInMantis = false; 

        #endregion

        /// <summary>
        /// Defaults are priority "none", severity "minor" and reproducibility "always"; the next
        /// overload adds MantisCategory as the category.
        /// </summary>
        public static bool AddMantisIusse(string sDetails, string sSummary)
        {
            string sPriority = "none";

            string sSeverity = "minor";
            string sReproducibility = "always";


            return ErrorSignalSystems.AddMantisIusse(sDetails, sSummary,
                            sPriority, sSeverity, sReproducibility);
        }

        public static bool AddMantisIusse(string sDetails,
                                             string sSummary, 
                                             string sPriority, 
                                             string sSeverity,
                                             string sReproducibility)
        {
            string sCategory = MantisCategory;

            return ErrorSignalSystems.AddMantisIusse(sDetails, sSummary,
                            sPriority, sSeverity, sReproducibility, sCategory);
        }

        /// <summary>
        /// Returns true only when IssueAdd returns without throwing; failures inside the try block
        /// are logged as critical and turned into false.
        /// </summary>
        public static bool AddMantisIusse(string sDetails,
                                             string sSummary, 
                                             string sPriority, 
                                             string sSeverity,
                                             string sReproducibility,
                                             string sCategory)
        {
            // The session is set up before the try block, so an exception from the Session
            // constructor or from Connect reaches the caller instead of being logged and returned
            // as false.
            if (m_oMantisSession == null)
            {
                NetworkCredential oNetworkCredential = null;

       
                oNetworkCredential = new NetworkCredential(MantisUser, MantisPassword);

                m_oMantisSession = new Futureware.MantisConnect.
                        Session(MantisUrl, MantisUser, MantisPassword, oNetworkCredential);

                m_oMantisSession.Connect();
            }

            Futureware.MantisConnect.Issue oIssue; 
            string sMessage;

            try
            {
                // Logged with a hint to set ErrorSignalSystems.MantisProject, and false is
                // returned without contacting the tracker.
                if (string.IsNullOrEmpty(MantisProject))
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Windows,
                    SeverityLevels.Critical,
                    "Impossibile inviare la segnalazione a Mantis: il progetto è null",
                    null, "Inzializzare la variabile statica ErrorSignalSystems.MantisProject con il nome del progetto");

                    return false;
                }

                oIssue = new Futureware.MantisConnect.Issue();
                oIssue.Project = new Futureware.MantisConnect.ObjectRef(MantisProject); 
                oIssue.Priority = new Futureware.MantisConnect.ObjectRef(sPriority); 
                oIssue.Severity = new Futureware.MantisConnect.ObjectRef(sSeverity); 
                oIssue.Reproducibility = new Futureware.MantisConnect.ObjectRef(sReproducibility); 

                // A null or empty summary is sent as "n.d." so the issue always has a summary.
                if (string.IsNullOrEmpty(sSummary))
                {
                    oIssue.Summary = "n.d.";
                }
                else
                {
                    oIssue.Summary = sSummary; 
                }

                // The description starts with the machine, OS and user lines, then a blank line,
                // then the caller's details.
                sDetails = sDetails.Insert(0, ErrorSignalSystems.GetMachineInfos(true)); 
                oIssue.Description = sDetails; 
                oIssue.ProductVersion = Application.ProductVersion;
                oIssue.Category = new Futureware.MantisConnect.ObjectRef(sCategory);

                oIssue.ReportedBy = new Futureware.MantisConnect.User();
                oIssue.ReportedBy.Name = m_oMantisSession.Username; 

                m_oMantisSession.Request.IssueAdd(oIssue);
            }
            catch (Exception oEx)
            {
                // Project and user are appended only when they are non-null, so the log shows
                // which account and project failed.
                sMessage = "Impossibile aggiungere l'anomalia a Mantis"; 
                
                if (MantisProject != null)
                {
                    sMessage += " MantisProject = " + MantisProject;
                }

                if (MantisUser != null)
                {
                    sMessage += " MantisUser = " + MantisUser;
                }

                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Windows,
                    SeverityLevels.Critical,
                    sMessage,
                    null, oEx.ToString(), "Potrebbe mancare la connessione di rete", 
                    "L'utente di Mantis potrebbe non avere accesso al progetto");

                return false;
            }

            return true;
        }


        /// <summary>
        /// Passes an empty CC, which the full overload skips, and then the default MailSubject.
        /// </summary>
        public static bool SendMail(string sMailBody)
        {         
            return ErrorSignalSystems.SendMail(sMailBody,""); 
        }


        public static bool SendMail(string sMailBody, string sMailCC)
        {
            return ErrorSignalSystems.SendMail(sMailBody, sMailCC, MailSubject);
        }

        /// <summary>
        /// Sends from SenderAddress to DestinationMailAddress with display name "Assistenza
        /// Tecnica", plus the optional CC and every StandardCCList entry, through MailServer with
        /// AccountUserId. Only Send is inside the try block, so an invalid address throws to the
        /// caller.
        /// </summary>
        public static bool SendMail(string sMailBody, string sMailCC, 
                                string sMailSubject)
        {
            MailAddress oSenderEmailAdress = new MailAddress(
                                            SenderAddress,SenderName);

            MailAddress oReceiverEmailAdress = new MailAddress(
                                            DestinationMailAddress,
                                            "Assistenza Tecnica");

            MailMessage oMail = new MailMessage(oSenderEmailAdress,
                                                oReceiverEmailAdress);

            // set optional mail contents
            if (!string.IsNullOrEmpty(sMailCC))
            {
                MailAddress oAlterMail;
                oAlterMail = new MailAddress(sMailCC, sMailCC);
                oMail.CC.Add(oAlterMail);
            }

            int i;
            for (i = 0; i < StandardCCList.Count; i++)
            {
                MailAddress oCCMail;
                oCCMail = new MailAddress(StandardCCList[i], StandardCCList[i]);
                oMail.CC.Add(oCCMail);
            }

            oMail.Subject = sMailSubject;

            sMailBody = sMailBody.Insert(0, GetMachineInfos(true)); 
            oMail.Body = sMailBody;

            // creo un oggetto client che mi permetta di spedire la email
            SmtpClient oSmtpClient = new SmtpClient(MailServer);
           
            // configuro smtpClient iser id e password
            NetworkCredential oBasicAuthenticationInfo = new
                NetworkCredential(AccountUserId, AccountPassword);

            // Turned off so the SMTP server receives the explicit account credentials set on the
            // next line.
            oSmtpClient.UseDefaultCredentials = false; 
            oSmtpClient.Credentials = oBasicAuthenticationInfo;
            
           
            try
            {
                oSmtpClient.Send(oMail);
            }
            catch (Exception ex)
            {
                // Failure is logged as critical and returned as false; the mail is not retried.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Windows,
                SeverityLevels.Critical,
                "Impossibile inviare la mail dalla form BugReport", null, ex.ToString());

                return false;
            }


            return true;

        }


        /// <summary>
        /// The overloads fill in an empty CC, then MailSubject, then "ND" for both type and title.
        /// </summary>
        public static bool SendMailAsWebService(string sMailBody)
        {
            return ErrorSignalSystems.SendMailAsWebService(sMailBody, "");
        }

        public static bool SendMailAsWebService(string sMailBody, string sMailCC)
        {
            return ErrorSignalSystems.SendMailAsWebService(sMailBody,sMailCC,MailSubject);   
        }

        public static bool SendMailAsWebService(string sMailBody, string sMailCC,
                                             string sMailSubject)
        {
            return ErrorSignalSystems.SendMailAsWebService(sMailBody, sMailCC, sMailSubject, "ND", "ND");     
        }

        /// <summary>
        /// Returns whatever ReportFeedback returns. Any exception, including one from creating the
        /// service proxy or from a null body on Insert, is logged and gives false.
        /// </summary>
        public static bool SendMailAsWebService(string sMailBody, string sMailCC, 
            string sMailSubject,string sType, string sTitle)
        {
            bool bIsMailSent;
            

            try
            {
                FeedBackService oFeedBackService = new FeedBackService();
                // The service receives the body with machine info prepended, plus the SMTP server
                // name, so it can send the mail on behalf of the client.
                sMailBody = sMailBody.Insert(0, GetMachineInfos(true)); 
                bIsMailSent = oFeedBackService.ReportFeedback(SenderAddress, DestinationMailAddress, sMailCC,
                                StandardCCList.ToArray(), sMailSubject, sType, sTitle, sMailBody, MailServer);

                return bIsMailSent;
            }
            catch (Exception ex)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Windows,
                SeverityLevels.Critical,
                "Impossibile inviare la mail tramite web Service", null, ex.ToString());
                return false;

            }
        }


        /// <summary>
        /// With UseWebServices true this ends in the web service call with type and title "ND";
        /// otherwise it sends over SMTP with an empty CC and the default subject.
        /// </summary>
        public static bool SendMailAsConfigured(string sMessage)
        {
            if (UseWebServices)
            {
                return ErrorSignalSystems.SendMailAsWebService(sMessage); 
            }
            else
            {
                return ErrorSignalSystems.SendMail(sMessage); 
            }
 
        }


        /// <summary>
        /// Same choice as the one-argument version, with the given CC passed to whichever path is
        /// chosen.
        /// </summary>
        public static bool SendMailAsConfigured(string sMessage, string sMailCC)
        {
            if (UseWebServices)
            {
                return ErrorSignalSystems.SendMailAsWebService(sMessage, sMailCC);
            }
            else
            {
                return ErrorSignalSystems.SendMail(sMessage, sMailCC); 
            }
 
        }


        /// <summary>
        /// With true the result is "\nMachine  = " plus the machine name, then an "OS = " line,
        /// then a "User = " line ending in a blank line. With false only the OS line remains. Every
        /// caller in this class passes true.
        /// </summary>
        public static string GetMachineInfos(bool bUserInfo)
        {
            string sInfo = ""; 

            if (bUserInfo)
            {
                sInfo += "\nMachine  = " + System.Environment.MachineName + "\n"; 
            }

            sInfo += "OS = " + System.Environment.OSVersion.ToString() + "\n";

            if (bUserInfo)
            {
                sInfo += "User = " + System.Environment.UserName + "\n\n";
            }

            return sInfo; 
        }
    
    }
}
