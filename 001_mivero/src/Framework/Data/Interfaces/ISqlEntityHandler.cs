using System;
using System.Collections.Generic;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    /// <summary>
    /// Marked obsolete; the compiler warns on every use of this interface.
    /// </summary>
    [Obsolete("Use mivero.application.data.Automation.IDataEntityHandler")]
    public interface ISqlEntityHandler : IEntityHandler
    {
        /// <summary>
        /// Read the record corresponding to an Int32 id.
        /// </summary>
        BusinessEntity Read(int iEntityId);

        /// <summary>
        /// Decode a set of records to a BusinessEntities collection.
        /// </summary>
        List<IdBusinessItem> GetBusinessItems();
    }
}
