/*
 * Blocks inserting a client whose RagioneSociale matches an existing one: it asks the
 * ClientiHandler for clients with that name and, if any come back, adds an error result and
 * returns false.
 */
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Business;
using System.Collections.Generic;

namespace WorkTrackerLite.CompactDataLayer
{
	public class ClienteValidator : EntityValidator
	{
		public static string m_sRagioneSocialeEsistente = "Esiste già un cliente con la stessa ragione sociale";

		public override bool ValidateForInsert(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
		{
			ClientiHandler oHandler	= EntityHandler as ClientiHandler;
			List<WorkTrackerLite.BusinessLayer.Cliente> aoCliente = oHandler.GetListByRagioneSociale((oEntity as WorkTrackerLite.BusinessLayer.Cliente).RagioneSociale);
			if (aoCliente.Count > 0)
			{
				ValidatingResult oResult = new ValidatingResult();
				oResult.ResultLevel = ValidatingResultLevel.Error;
				oResult.ResultMessage = m_sRagioneSocialeEsistente;
				aoErrors.Add(oResult);
				// The base checks still run so their messages join the list, but their result is
				// ignored because the duplicate already fails the insert.
				base.ValidateForInsert (aoErrors, oEntity);
				return false;
			} // Fine if
	
			return base.ValidateForInsert (aoErrors, oEntity);
		} // Fine ValidateForInsert

	} // Fine Class ClienteValidator
} // Fine namespace
