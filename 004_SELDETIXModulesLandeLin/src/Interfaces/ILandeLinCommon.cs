using System;
using System.Collections.Generic;
using System.Data;

namespace SELDETIX.Modules.LandeLin.Interfaces;

public interface ILandeLinCommon {
    /// <summary>
    /// Vrátí řádky štítků pro záznamy jednoho druhu: tabulku se sloupci StitekData, do které
    /// ZapisStitky zapíše štítky každého záznamu v daném pořadí.
    /// </summary>
    DataTable NactiStitky(SourceKind zdroj, IEnumerable<Guid> zaznamy);
}
