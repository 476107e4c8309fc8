namespace MiveRo.Framework.Data.Utility
{
	/// <summary>
	/// Interface based contract which allow to build a csv of a generic instance of entity.
	/// </summary>
	public interface ICSVExportable
	{
        /// <summary>
        /// Retreive a corresponding csv row which represent object status.
        /// </summary>
        /// <param name="cSeparator">Separator to use in the csv expression.</param>
        string ToCSVRow(char cSeparator);

        /// <summary>
        /// Form an object instance based on input csv row.
        /// </summary>
        /// <param name="sContentRow">csv row string.</param>
        /// <param name="cSeparator">separator of csv fileds.</param>
        ICSVExportable FormCsvRow(string sContentRow, char cSeparator);
	}
}
