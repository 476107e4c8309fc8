using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using mivero.Logger;
using mivero.windows.forms;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The MazingaSettings sections that FormMainAutoMDI reads at start, taken from the admin's
    /// shipped app.config, and the Encryptor round trip used for the stored admin password.
    /// </summary>
    public class FrameworkConfigurationTests
    {
        private static XmlNode AdminSection(string sName)
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(sDir, "003_WorkTrackerLite", "app.config")))
            {
                sDir = Path.GetDirectoryName(sDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            XmlDocument oDoc = new XmlDocument();
            oDoc.Load(Path.Combine(sDir, "003_WorkTrackerLite", "app.config"));
            return oDoc.SelectSingleNode("/configuration/MazingaSettings/" + sName);
        }

        [Fact]
        public void AdminConfig_SectionsGiveTheFormsMapAndSettings()
        {
            List<FormInfo> aoForms = (List<FormInfo>)new FormsMapConfigurationHandler().Create(null, null, AdminSection("FormsMap"));
            FormInfo oList = aoForms.Find(f => f.FormCommand == "SviluppatoriList");
            Assert.Equal(FormTypes.EntityList, oList.FormType);
            Assert.Equal("WorkTrackerLite.BusinessLayer.Sviluppatore", oList.EntityType);
            Assert.Equal("SviluppatoreDetails", oList.DetailsCommand);
            Assert.True(oList.IsInMenu);
            // Every command that the program opens by name is registered once.
            foreach (string sCommand in new[] { "HomePage", "ClienteDetails", "CommesseList", "ProgettiDetails", "AttivitaDetails", "AttivitaSviluppatoriControl", "ReportCommessa", "GraficiProgetto", "AnalisiCommessa", "ReportGiornate", "GraficiSviluppatore" })
            {
                Assert.Single(aoForms, f => f.FormCommand == sCommand);
            }

            XmlNode oSection = AdminSection("AppConfiguration");
            // The Loggers element would register a file logger beside the test host.
            oSection.RemoveChild(oSection.SelectSingleNode("Loggers"));
            AppConfiguration oConfig = (AppConfiguration)new AppConfigurationHandler().Create(null, null, oSection);
            Assert.False(oConfig.FormProgressTopMost);
            Assert.Equal(ShowSplashScreenOptions.OpenCloseSplash, oConfig.SplashOptions);
            Assert.False(oConfig.UseAutoDbHandler);
        }

        [Fact]
        public void Encryptor_RoundTripsWithItsKey()
        {
            string sCipher = Encryptor.Encrypt("segreto", "chiave");
            Assert.NotEqual("segreto", sCipher);
            Assert.Equal("segreto", new Encryptor("chiave").Decrypt(sCipher));
        }
    }
}
