using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

// Namespace mivero.Logger: the only namespace imported both by LicenseFile and by the programs
// that use the static API, so no call site needs a new using.
namespace mivero.Logger
{
	/// <summary>
	/// Cifratura simmetrica di stringhe (AES) con una chiave derivata dalla stringa chiave
	/// (PBKDF2). Il testo cifrato e' in Base64 e contiene il vettore di inizializzazione casuale,
	/// per cui la stessa stringa cifrata due volte da' testi diversi che si decifrano uguali.
	/// </summary>
	public class Encryptor
	{
		private static readonly byte[] s_abSalt = Encoding.UTF8.GetBytes("mivero.Encryptor");
		private const int ITERATIONS = 1000;

		/// <summary>
		/// La chiave usata da questa istanza
		/// </summary>
		private string m_sKey;

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="sKey">Stringa chiave</param>
		public Encryptor(string sKey)
		{
			m_sKey = sKey;
		}

		public string Encrypt(string sText)
		{
			return Encrypt(sText, m_sKey);
		}

		public string Decrypt(string sText)
		{
			return Decrypt(sText, m_sKey);
		}

		/// <summary>
		/// Cifra il testo con la chiave data
		/// </summary>
		public static string Encrypt(string sText, string sKey)
		{
			using (Aes oAes = CreateAes(sKey))
			{
				oAes.GenerateIV();
				using (MemoryStream oStream = new MemoryStream())
				{
					oStream.Write(oAes.IV, 0, oAes.IV.Length);
					using (CryptoStream oCrypto = new CryptoStream(oStream, oAes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] abText = Encoding.UTF8.GetBytes(sText);
						oCrypto.Write(abText, 0, abText.Length);
						oCrypto.FlushFinalBlock();
					}
					return Convert.ToBase64String(oStream.ToArray());
				}
			}
		}

		/// <summary>
		/// Decifra un testo prodotto da Encrypt con la stessa chiave. Una chiave diversa o un testo
		/// non valido lanciano un'eccezione.
		/// </summary>
		public static string Decrypt(string sText, string sKey)
		{
			byte[] abData = Convert.FromBase64String(sText);
			using (Aes oAes = CreateAes(sKey))
			{
				byte[] abIV = new byte[oAes.BlockSize / 8];
				if (abData.Length < abIV.Length)
				{
					throw new CryptographicException("Testo cifrato non valido");
				}
				Array.Copy(abData, abIV, abIV.Length);
				oAes.IV = abIV;
				using (MemoryStream oStream = new MemoryStream())
				{
					using (CryptoStream oCrypto = new CryptoStream(oStream, oAes.CreateDecryptor(), CryptoStreamMode.Write))
					{
						oCrypto.Write(abData, abIV.Length, abData.Length - abIV.Length);
						oCrypto.FlushFinalBlock();
					}
					return Encoding.UTF8.GetString(oStream.ToArray());
				}
			}
		}

		private static Aes CreateAes(string sKey)
		{
			Aes oAes = Aes.Create();
			using (Rfc2898DeriveBytes oDerive = new Rfc2898DeriveBytes(sKey, s_abSalt, ITERATIONS))
			{
				oAes.Key = oDerive.GetBytes(32);
			}
			oAes.Mode = CipherMode.CBC;
			oAes.Padding = PaddingMode.PKCS7;
			return oAes;
		}
	}
}
