using System;
using System.Text;
using System.Management;
using System.Security.Cryptography;

namespace mivero.security.copyprotection
{
    /// <summary>
    /// Questa classe genera un HashKey per identificare univocamente un computer
    /// </summary>
    public class MachineHashGenerator
    {
        /// <summary>
        /// Genera tutte le informazioni che verranno poi 
        /// utilizzate per generare un hashkey
        /// che verra' poi utilizzata per identificare univocamente
        /// il computer sul quale viene invocata la funzione
        /// </summary>
        /// <returns>Informazioni generiche sulla macchina</returns>
        public string GetMachineInfos()
        {
            string infos = "";

            // The fingerprint joins cache memory, BIOS serial, the first disk model and the
            // processor IDs in a fixed order. Changing the order, the separators or the queried
            // properties changes every hash.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select Description, NumberOfBlocks, DeviceId from Win32_CacheMemory");
            ManagementObjectCollection instances;

            instances = searcher.Get();

            foreach (ManagementObject item in instances)
            {
                // A null property value adds nothing to the string, and the separators are still
                // appended.
                infos += item.GetPropertyValue("Description");
                infos += "-";
                infos += item.GetPropertyValue("NumberOfBlocks");
                infos += "-";
                infos += item.GetPropertyValue("DeviceId");
                infos += " -- ";
            }

            searcher.Query = new ObjectQuery("Select SerialNumber from Win32_BIOS");
            instances = searcher.Get();

            foreach (ManagementObject item in instances)
            {
                infos += item.GetPropertyValue("SerialNumber");
                infos += " -- ";
            }

            searcher.Query = new ObjectQuery("Select Model from Win32_DiskDrive");
            instances = searcher.Get();

            foreach (ManagementObject item in instances)
            {
                infos += item.GetPropertyValue("Model");
                infos += " -- ";
                // Only the first disk returned is used, so adding more drives does not change the
                // hash unless the enumeration order changes.
                break;
            }
            
            searcher.Query = new ObjectQuery("Select ProcessorId from Win32_Processor");
            instances = searcher.Get();

            foreach (ManagementObject item in instances)
            {
                infos += item.GetPropertyValue("ProcessorId");
                infos += " -- ";
            }

            return infos;
        }

        /// <summary>
        /// Ritorna un hashkey sulla base del computer su cui viene invocata la funzione
        /// </summary>
        public string GetMachineHash()
        {
            // Chiamo il metodo che raccoglie le informazioni per identificare univocamante un computer
            string strOriginalString = GetMachineInfos();

            return ComputeHash(strOriginalString);
        }

        /// <summary>
        /// Genera un hashkey di una string passatagli
        /// </summary>
        private string ComputeHash(string sOriginalString)
        {
            //Utilizza la classe MD5 per generare un hash delle informazioni della macchina

            MD5 md5 = new MD5CryptoServiceProvider();

            // Default is the system ANSI code page, even though it is reached through
            // ASCIIEncoding, so non-ASCII text gives different bytes on machines with a different
            // code page.
            byte[] originalBytes = ASCIIEncoding.Default.GetBytes(sOriginalString);
            // MD5 always gives 16 bytes, which become a Base64 string of 24 characters.
            byte[] encodedBytes = md5.ComputeHash(originalBytes);

            //Converte l'hash in una stringa Base64
            return Convert.ToBase64String(encodedBytes);
        }    
    }
}
