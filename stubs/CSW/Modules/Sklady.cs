// Stand-in for the host accounting program's API: stock items. Only the members that the module
// calls.
namespace CSW.Modules.Sklady {
    using System;
    using System.Xml.Serialization;
    using CSW.CSWSystem;
    using CSW.Modules.Artikly;
    using CSW.Modules.Sklady.Interfaces;

    /// <summary>Zásoba artiklu (Artikl_ID) na skladu (Sklad_ID) s aktuálním zůstatkem.</summary>
    public class Zasoba : S5Object, IZasoba {
        public string Nazev { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
        public Guid Sklad_ID { get; set; }
        public Guid Artikl_ID { get; set; }
        [XmlIgnore]
        public Artikl Artikl => AgendaFile.Najdi<Artikl>(this.Artikl_ID) ?? new Artikl { ID = this.Artikl_ID };
        public StavZasoby AktualniStav { get; set; } = new StavZasoby();
    }

    public class StavZasoby {
        public ZustatekZasoby Zustatek { get; set; } = new ZustatekZasoby();
    }

    public class ZustatekZasoby {
        public decimal Mnozstvi { get; set; }
    }
}

namespace CSW.Modules.Sklady.Interfaces {
    using System;
    using CSW.Modules.Artikly;

    public interface IZasoba {
        void Load(Guid id);
        string Nazev { get; }
        string Kod { get; }
        Artikl Artikl { get; }
        StavZasoby AktualniStav { get; }
    }
}
