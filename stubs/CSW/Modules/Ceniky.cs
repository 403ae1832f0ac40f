// Stand-in for the host accounting program's API: price lists and their items. Only the members
// that the module calls.
namespace CSW.Modules.Ceniky {
    using System;
    using System.Xml.Serialization;
    using CSW.CSWSystem;
    using CSW.Modules.Artikly;
    using CSW.Modules.Ceniky.Interfaces;

    /// <summary>Ceník; Platnost je jeho časová platnost jako text.</summary>
    public class Cenik : S5Object {
        public string Nazev { get; set; } = string.Empty;
        public string Platnost { get; set; } = string.Empty;
    }

    /// <summary>Položka ceníku (Cenik_ID) pro artikl (Artikl_ID), případně vázaná na sklad (Sklad_ID).</summary>
    public class PolozkaCeniku : S5Object, IPolozkaCeniku {
        public string Nazev { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
        public Guid Sklad_ID { get; set; }
        public Guid Artikl_ID { get; set; }
        [XmlIgnore]
        public Artikl Artikl => AgendaFile.Najdi<Artikl>(this.Artikl_ID) ?? new Artikl { ID = this.Artikl_ID };
        public Guid Cenik_ID { get; set; }
        [XmlIgnore]
        public Cenik Cenik => AgendaFile.Najdi<Cenik>(this.Cenik_ID) ?? new Cenik { ID = this.Cenik_ID };
    }
}

namespace CSW.Modules.Ceniky.Interfaces {
    using System;
    using CSW.Modules.Artikly;

    public interface IPolozkaCeniku {
        void Load(Guid id);
        string Nazev { get; }
        string Kod { get; }
        Guid Sklad_ID { get; }
        Artikl Artikl { get; }
    }
}
