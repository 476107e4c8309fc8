using System;

namespace MiveRo.Framework.Data
{
	/// <summary>
	/// Informazioni sul generatore di una colonna dati
	/// </summary>
	public class DataColumnGenerator : ICloneable
	{
		#region Properties

		public ColumnGeneratorType Type { get; set; }

		public String Name { get; set; }

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Crea una copia dell'oggetto corrente.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Both members are a value type and an immutable string, so a member-wise copy gives
			// an independent clone.
			DataColumnGenerator oNewGenerator = new DataColumnGenerator()
				{
					Name = this.Name,
					Type = this.Type
				};

			return oNewGenerator;
		}

		#endregion
	}
}
