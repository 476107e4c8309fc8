using System;
using System.IO;
using System.Text;

namespace mivero.serialization
{
    public class BaseTypeSerializer
    {
        private FileStream m_oStream;
        
        private string m_sFileName = "";

        /// <summary>
        /// restituisce o imposta il nome del file di serializzazione
        /// </summary>
        public string FileName
        {
          get { return m_sFileName; }
          set { m_sFileName = value; }
        }

        #region Costruttori

        /// <summary>
        /// costruttore senza parametri
        /// </summary>
        public BaseTypeSerializer()
        { 
        }

        /// <summary>
        /// costruttore
        /// </summary>
        /// <param name="sFileName">path completo del file</param>
        public BaseTypeSerializer(string sFileName)
        {
            m_sFileName = sFileName;
        }
        #endregion

        /// <summary>
        /// Apre un file per la lettura/scrittura
        /// </summary>
        public bool OpenFile()
        {
            try
            {
                // OpenOrCreate creates a missing file, and the position starts at 0, so writes
                // overwrite existing bytes in place without truncating the file.
                m_oStream = File.Open(m_sFileName, FileMode.OpenOrCreate);
                return true;
            }
            catch (System.Exception)
            {
                m_oStream = null;
                return false;
            }
        }

        /// <summary>
        /// Chiude uno stream aperto
        /// </summary>
        public void CloseFile()
        {
            try
            {
                if (m_oStream != null)
                {
                  m_oStream.Close();
                  m_oStream = null;
                }
            }
            catch (System.Exception)
            {
                m_oStream = null;
            }
        }

        /// <summary>
        /// Scrive un integer nello stream
        /// </summary>
        public void WriteInt32(int iValue)
        {
            // Every Write and Read method silently does nothing, or returns a default, when no
            // file is open.
            if (m_oStream == null)
                return;

            // non uso BinaryWriter per chiudere lo stream anche il reader 
            // con il close del writer
            byte[] btValue = BitConverter.GetBytes(iValue);
            // BitConverter uses machine byte order, so files are only portable between machines
            // with the same endianness.
            m_oStream.Write(btValue, 0, btValue.Length);
        }

        /// <summary>
        /// Scrive una stringa nello stream
        /// </summary>
        public void WriteString(string sValue)
        {
            if (m_oStream == null)
                return;

            // non uso BinaryWriter per chiudere lo stream anche il reader 
            // con il close del writer
            this.WriteInt32(Encoding.UTF8.GetByteCount(sValue));
            byte[] btValue = Encoding.UTF8.GetBytes(sValue);
            m_oStream.Write(btValue, 0, btValue.Length);
        }

        /// <summary>
        /// Scrive un double nello stream
        /// </summary>
        public void WriteDouble(double dValue)
        {
            if (m_oStream == null)
                return;

            // non uso BinaryWriter per chiudere lo stream anche il reader 
            // con il close del writer
            byte[] btValue = BitConverter.GetBytes(dValue);
            m_oStream.Write(btValue, 0, btValue.Length);
        }

        /// <summary>
        /// Legge un integer dallo stream
        /// </summary>
        public int ReadInt32()
        {
            if (m_oStream == null)
                return 0;
            byte[] btValue = new byte[4];
            // Read may return fewer bytes than asked for; at end of file the unread bytes stay
            // zero, so the result is 0.
            m_oStream.Read(btValue, 0, btValue.Length);
            int iOut = BitConverter.ToInt32(btValue, 0);
            return iOut;
        }

        /// <summary>
        /// Legge una strigna dallo stream
        /// </summary>
        public string ReadString()
        {
            if (m_oStream == null)
                return "";
            int iCount = this.ReadInt32();
            // The length comes straight from the file; a negative value makes the array allocation
            // throw, and a very large one can exhaust memory.
            byte[] btValue = new byte[iCount];
            m_oStream.Read(btValue, 0, iCount);
            string sOut = Encoding.UTF8.GetString(btValue);            
            return sOut;
        }

        /// <summary>
        /// Legge un double dallo stream
        /// </summary>
        public double ReadDouble()
        {
            if (m_oStream == null)
                return 0.0;
            byte[] btValue = new byte[8];
            m_oStream.Read(btValue, 0, btValue.Length);
            double dOut = BitConverter.ToDouble(btValue, 0);
            return dOut;
        }
    }
}
