using System;
using System.Collections.Generic;
using System.Data;

namespace SELDETIX.Modules.LandeLin.Interfaces;

public interface ILandeLinCommon {
    /// <summary>
    /// Returns label rows for records of one kind: a table of StitekData columns that
    /// ZapisStitky fills with each record's labels in the given order.
    /// </summary>
    DataTable NactiStitky(TypZdroje zdroj, IEnumerable<Guid> zaznamy);
}
