namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Summary description for Token.
	/// </summary>
	internal interface IToken 
	{
		/// <summary>
		/// Produces the text of this token for inclusion in the generated query.
		/// </summary>
		string Compile();
	}
}
