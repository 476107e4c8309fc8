/*
 * Blocks inserting a Cliente when the handler's lookup by RagioneSociale returns any row,
 * recording a critical validation result before the base insert checks.
 */
using System.Collections.Generic;

using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.DataLayer
{
    public class ClienteValidator : EntityValidator
    {
        public static string m_sRagioneSocialeEsistente = "Esiste già un cliente con la stessa ragione sociale";
        public override bool ValidateForInsert(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
        {
            ClientiHandler oHandler = this.EntityHandler as ClientiHandler;
            List<Cliente> aoClienti = oHandler.GetListByRagioneSociale(((Cliente)oEntity).RagioneSociale);
            if (aoClienti.Count > 0)
            {
                ValidatingResult oResult = new ValidatingResult();
                oResult.ResultLevel = ValidatingResultLevel.Critical;
                oResult.ResultMessage = m_sRagioneSocialeEsistente;
                aoErrors.Add(oResult);
                // The base checks still run so their results join aoErrors, but false is returned
                // whatever they decide.
                base.ValidateForInsert(aoErrors, oEntity);
                return false;
            }
            return base.ValidateForInsert(aoErrors, oEntity);
        }
    }
}
