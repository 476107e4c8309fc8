using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using System.Collections.Generic;

namespace mivero.serialization
{
    /// <summary>
    /// Utility per le operazioni di serializzazione
    /// </summary>
    public class SerializationUtils
    {
        /// <summary>
        /// Serializza un'istanza su file
        /// </summary>
        /// <param name="oInstance">Istanza da serializzare</param>
        /// <param name="sFilename">Path completo del file su cui effettuare la serializzazione</param>
        /// <param name="bBinarySerialization">True per serializzazione in formato binario</param>
        /// <returns>esito dell'operazione di serializzazione: True per serializzazione riuscita</returns>
        public static bool SerializeObject(object oInstance, string sFilename, bool bBinarySerialization)
        {
            // Failures are never rethrown. Any exception is logged and reported only through a
            // false return.
            bool bReturn = true;
            // The XML path goes through XmlSerializer, so the instance's runtime type must be one
            // XmlSerializer can handle. The binary path needs a type BinaryFormatter can
            // serialize.
            if (!bBinarySerialization)
            {
                XmlTextWriter oTextWriter = null;

                try
                {
                    //Istanziazione del serializzatore Xml
                    XmlSerializer oXmlSerializer = new XmlSerializer(oInstance.GetType());

                    //Apertura flusso di output su file
                    Stream oStream = new FileStream(sFilename, FileMode.Create);

                    //Creazione del writer a partire dal flusso di output con encoding UTF-8
                    oTextWriter = new XmlTextWriter(oStream, new System.Text.UTF8Encoding());
                    // Indented output with 3 spaces per level keeps the saved files
                    // human-readable.
                    oTextWriter.Formatting = Formatting.Indented;
                    oTextWriter.IndentChar = ' ';
                    oTextWriter.Indentation = 3;

                    //Serializzazione
                    oXmlSerializer.Serialize(oTextWriter, oInstance);

                }
                catch (Exception e )
                {
                    bReturn = false;
                    mivero.Logger.LogListener.Log("Eccezione nella serializzazione dell'oggetto: " + e.ToString());
                    // The substitute name is used only in the diagnostic message, so an empty file
                    // name still gives a readable log entry.
                    if (string.IsNullOrEmpty(sFilename))
                        sFilename = "ND";
                    mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.GenericLevel, mivero.Logger.SeverityLevels.Exception, "SerializationUtils: Impossibile serializzare l'oggetto sul file " + sFilename, null, new string[] { e.ToString() });
                }
                finally
                {
                    // Closing the writer also closes the FileStream it was created on.
                    if (oTextWriter != null)
                    {
                        //Chiusura del flusso di output
                        oTextWriter.Close();
                    }
                }
            }
            else
            {
                // Declared outside the try so the finally block can close it even when Serialize
                // throws.
                Stream oStream = null;
                try
                {
                    //Istanziazione del serializzatore Binario
                    BinaryFormatter oBinaryFormatter = new BinaryFormatter();

                    //Apertura flusso di output su file
                    oStream = new FileStream(sFilename, FileMode.Create);

                    // Serializzazione
                    oBinaryFormatter.Serialize(oStream, oInstance);

                }
                catch (Exception e)
                {
                    bReturn = false;
                    mivero.Logger.LogListener.Log("Eccezione nella serializzazione dell'oggetto: " + e.ToString());
                    if (string.IsNullOrEmpty(sFilename))
                        sFilename = "ND";
                    mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.GenericLevel, mivero.Logger.SeverityLevels.Exception, "SerializationUtils: Impossibile serializzare l'oggetto sul file " + sFilename, null, new string[] { e.ToString() });
                }
                finally
                {
                    if (oStream != null)
                    {
                        oStream.Close();
                    }
                }
            }
            return bReturn;
        }


        /// <summary>
        /// Deserializza un'istanza da file
        /// </summary>
        /// <param name="sFilename">Path completo su file da deserializzare</param>
        /// <param name="oObjectType">Tipo dell'oggetto da deserializzare</param>
        /// <param name="bBinarySerialization">True per serializzazione in formato binario</param>
        /// <returns>Istanza dell'oggetto deserializzato</returns>
        public static object DeSerializeObject(string sFilename, Type oObjectType, bool bBinarySerialization)
        {
            object oResult = null;

            if (!bBinarySerialization)
            {
                XmlReader oXmlReader = null;
                XmlSerializer oXmlSerializer = null;
                FileStream oFileStream = null;

                try
                {
                    //Istanziazione del serializzatore Xml
                    oXmlSerializer = new XmlSerializer(oObjectType);

                    //Apertura flusso di input da file
                    oFileStream = new FileStream(sFilename, FileMode.Open);
                    XmlTextReader oTextReader = new XmlTextReader(oFileStream);
                    // With no resolver, external resources referenced by the document are not
                    // fetched while reading.
                    oTextReader.XmlResolver = null;
                    oXmlReader = oTextReader;

                    //Deserializzazione
                    oResult = oXmlSerializer.Deserialize(oXmlReader);
                }
                catch (Exception )
                {
                    // Any failure returns null, whether the file is missing, the XML is invalid or
                    // the type does not match. The finally block still runs before the return.
                    return null;
                }

                finally
                {
                    if (oFileStream != null)
                    {
                        oFileStream.Close();
                    }

                    if (oXmlReader != null)
                    {
                        oXmlReader.Close();
                    }
                }
            }
            else
            {
                BinaryFormatter oSerializationFormatter = null;
                // Declared outside the try so the finally block can close the file on both success
                // and failure.
                FileStream oFileStream = null;

                try
                {
                    //Istanziazione del serializzatore Binario
                    oSerializationFormatter = new BinaryFormatter();

                    //Apertura flusso di input da file
                    oFileStream = new FileStream(sFilename, FileMode.Open);

                    //Deserializzazione
                    oResult = oSerializationFormatter.Deserialize(oFileStream);
                }
                catch (Exception )
                {
                    // As with XML, every failure in the binary path becomes a null result.
                    return null;
                }
                finally
                {
                    if (oFileStream != null)
                    {
                        oFileStream.Close();
                    }
                }
            }
            return oResult;
        }

        /// <summary>
        /// Deserializza un'istanza da stream
        /// </summary>
        /// <param name="oStream">Stream da cui deserializzare</param>
        /// <param name="oObjectType">Tipo dell'oggetto da deserializzare</param>
        /// <param name="bBinarySerialization">True per serializzazione in formato binario</param>
        /// <returns>Istanza dell'oggetto deserializzato</returns>
        public static object DeSerializeObject(Stream oStream, Type oObjectType, bool bBinarySerialization)
        {
            // This overload always closes the stream after reading.
            return DeSerializeObject(oStream, oObjectType, bBinarySerialization, true);
        }

        public static object DeSerializeObject(Stream oStream, Type oObjectType, bool bBinarySerialization, bool bCloseStream)
        {
            object oResult = null;

            if (!bBinarySerialization)
            {
                XmlReader oXmlReader = null;
                XmlSerializer oXmlSerializer = null;

                try
                {
                    //Istanziazione del serializzatore Xml
                    oXmlSerializer = new XmlSerializer(oObjectType);
                    XmlTextReader oTextReader = new XmlTextReader(oStream);
                    oTextReader.XmlResolver = null;
                    oXmlReader = oTextReader;

                    //Deserializzazione
                    oResult = oXmlSerializer.Deserialize(oXmlReader);
                }
                catch (Exception )
                {
                    return null;
                }

                finally
                {
                    if (oStream != null && bCloseStream)
                    {
                        oStream.Close();
                    }
                    else if (oStream != null && bCloseStream == false ) {
                        // When the caller keeps the stream, it is rewound to the start so it can
                        // be read again, which requires a seekable stream.
                        oStream.Position = 0;
                    }

                    // The reader is closed only when the stream may be closed as well.
                    if (oXmlReader != null && bCloseStream)
                    {
                        oXmlReader.Close();
                    }
                }
            }
            else
            {
                BinaryFormatter oSerializationFormatter = null;

                try
                {
                    //Istanziazione del serializzatore Binario
                    oSerializationFormatter = new BinaryFormatter();

                    //Deserializzazione
                    oResult = oSerializationFormatter.Deserialize(oStream);
                }
                catch (Exception )
                {
                    return null;
                }
                finally
                {
                    if (oStream != null && bCloseStream != false )
                    {
                        oStream.Close();
                    }
                    else if (oStream != null && bCloseStream == false ) {
                        oStream.Position = 0;
                    }
                }
            }
            return oResult;
        }

        ///<summary>
        /// Funzione per la compressione di un array di byte
        /// </summary>
        /// <param name="abInputBytes">Array di byte da comprimere</param>
        public static Byte[] Compress(Byte[] abInputBytes)
        {
            MemoryStream oDataMemStream = new MemoryStream();
            Stream oZipStream = null;
            // leaveOpen is true so closing the GZipStream writes the gzip footer while leaving
            // oDataMemStream readable for the copy below.
            oZipStream = new GZipStream(oDataMemStream, CompressionMode.Compress, true);
            oZipStream.Write(abInputBytes, 0, abInputBytes.Length);
            // The close must come before reading the buffer, since the compressed data is only
            // complete once the GZipStream has been flushed and closed.
            oZipStream.Close();

            // Writing leaves the position at the end, so it is rewound before copying the whole
            // buffer out.
            oDataMemStream.Position = 0;
            byte[] arrCompressData = new byte[oDataMemStream.Length];
            oDataMemStream.Read(arrCompressData, 0, (int)oDataMemStream.Length);

            oDataMemStream.Close();
            return arrCompressData;

        }


        /// <summary>
        /// Funzione per la decompressione di un array di byte
        /// </summary>
        /// <param name="abInputBytes">Array di byte da decomprimere</param>
        public static Byte[] Decompress(Byte[] abInputBytes)
        {
            MemoryStream oInputStream = new MemoryStream(abInputBytes);
            Stream oZipStream = null;

            // leaveOpen is false, so closing oZipStream also closes oInputStream.
            oZipStream = new GZipStream(oInputStream, CompressionMode.Decompress, false);

            // The compressed length is used as the block size, e.g. a 100-byte input is read back
            // in blocks of 100 bytes.
            byte[] abDecompressedBytes = ExtractBytesFromStream(oZipStream, abInputBytes.Length);
            oZipStream.Close();
            oInputStream.Close();

            return abDecompressedBytes;

        }



        /// <summary>
        /// Funzione per l'estrazione di un array di byte da un oggetto di tipo Stream
        /// </summary>
        /// <param name="oZipStream">Input stream</param>
        /// <param name="iDataBlock">Dimensione del blocco di byte</param>
        private static Byte[] ExtractBytesFromStream(Stream oZipStream, int iDataBlock)
        {
            byte[] abChunk = new byte[iDataBlock];
            // The starting value only has to be positive so that the loop is entered.
            int iBytes = 10;
            List<byte> lstBytesList = new List<byte>();

            try
            {
                while (iBytes > 0)
                {
                    iBytes = oZipStream.Read(abChunk, 0, iDataBlock);

                    // A read shorter than the block adds only the bytes actually filled and ends
                    // the loop. A read of 0 adds nothing and ends it too. A full block is added
                    // whole and another read follows.
                    if (iBytes < iDataBlock)
                    {
                        for (int i = 0; i < iBytes; i++)
                        {
                            lstBytesList.Add(abChunk[i]);
                        }
                        break;
                    }
                    lstBytesList.AddRange(abChunk);
                }
                return lstBytesList.ToArray();
            }
            catch (Exception ex)
            {
                mivero.Logger.LogListener.Log("ExtractBytesFromStream Eccezione: " + ex.ToString());
                // On failure the result is null, and Decompress returns that null unchanged.
                return null;
            }

        }
    }
}
