// Stand-in for the host accounting program's API: documents and document items shared by the
// record kinds. Only the members that the module calls.
namespace CSW.Modules.EconomicBase {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using CSW.CSWSystem;
    using CSW.CSWSystem.Interfaces;
    using CSW.CSWSystem.Shared;
    using CSW.CSWSystem.Shared.Interfaces;
    using CSW.Modules.Artikly;
    using CSW.Modules.Ceniky;
    using CSW.Modules.EconomicBase.Interfaces;

    /// <summary>Hlavička dokladu s položkami (elementy Polozka).</summary>
    public class Doklad<TPolozka> : S5Object, IDoklad, IObjectWithPoznamka, IPlatebniUdaje where TPolozka : PolozkaDokladu {
        public Doklad() { }
        public Doklad(IS5ObjectConstructorParameters parametry) : base(parametry) { }

        [XmlElement("Polozka")]
        public List<TPolozka> Polozky { get; set; } = new List<TPolozka>();
        IEnumerable IDoklad.Polozky => this.Polozky;
        public string CisloDokladu { get; set; } = string.Empty;
        public string Odkaz { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
        public DateTime DatumVystaveni { get; set; } = S5Constants.MinDateTime;
        public DateTime DatumSkladovehoPohybu { get; set; } = S5Constants.MinDateTime;
        public DateTime CasSkladovehoPohybu { get; set; } = S5Constants.MinDateTime;
        public AdresaDokladu Adresa { get; set; } = new AdresaDokladu();
        public AdresaDokladu AdresaKoncovehoPrijemce { get; set; } = new AdresaDokladu();
        public Ciselnik Stredisko { get; set; } = new Ciselnik();
        public Ciselnik Zakazka { get; set; } = new Ciselnik();
        public Ciselnik Cinnost { get; set; } = new Ciselnik();
        public string VariabilniSymbol { get; set; } = string.Empty;
        public string KonstantniSymbol { get; set; } = string.Empty;
        public string SpecifickySymbol { get; set; } = string.Empty;
        public ZpusobPlatby ZpusobPlatby { get; set; } = new ZpusobPlatby();
        public Platba Platba { get; set; } = new Platba();
        public Guid Cenik_ID { get; set; }
        [XmlIgnore]
        public Cenik Cenik => AgendaFile.Najdi<Cenik>(this.Cenik_ID) ?? new Cenik { ID = this.Cenik_ID };
    }

    /// <summary>Položka dokladu; Doklad je doklad, do kterého patří.</summary>
    public class PolozkaDokladu : S5Object {
        public int Poradi { get; set; }
        public string Nazev { get; set; } = string.Empty;
        public string Katalog { get; set; } = string.Empty;
        public decimal Mnozstvi { get; set; }
        public string Jednotka { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
        public Ciselnik Stredisko { get; set; } = new Ciselnik();
        public Ciselnik Zakazka { get; set; } = new Ciselnik();
        public Ciselnik Cinnost { get; set; } = new Ciselnik();
        public ObsahPolozky ObsahPolozky { get; set; } = new ObsahPolozky();
        [XmlIgnore]
        public S5Object Doklad { get; set; }
    }

    /// <summary>Obsah položky: vazba, artikl (Artikl_ID) a jednotka.</summary>
    public class ObsahPolozky {
        public VazbaPolozky Vazba { get; set; } = new VazbaPolozky();
        public Guid Artikl_ID { get; set; }
        [XmlIgnore]
        public Artikl Artikl => AgendaFile.Najdi<Artikl>(this.Artikl_ID) ?? new Artikl { ID = this.Artikl_ID };
        public JednotkaArtiklu Jednotka { get; set; } = new JednotkaArtiklu();
    }

    public class VazbaPolozky {
        public bool ZobrazovatNaVystupu { get; set; } = true;
    }
}

namespace CSW.Modules.EconomicBase.Interfaces {
    using System;
    using System.Collections;
    using CSW.CSWSystem.Shared;

    /// <summary>Členy hlavičky, které čtou všechny druhy dokladů.</summary>
    public interface IDoklad {
        void Load(Guid id);
        IEnumerable Polozky { get; }
        string CisloDokladu { get; }
        string Odkaz { get; }
        string VariabilniSymbol { get; }
        DateTime DatumVystaveni { get; }
        DateTime DatumSkladovehoPohybu { get; }
        DateTime CasSkladovehoPohybu { get; }
        AdresaDokladu Adresa { get; }
        AdresaDokladu AdresaKoncovehoPrijemce { get; }
        Ciselnik Stredisko { get; }
        Ciselnik Zakazka { get; }
        Ciselnik Cinnost { get; }
    }
}
