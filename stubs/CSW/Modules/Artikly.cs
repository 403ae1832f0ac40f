// Stand-in for the host accounting program's API: catalog articles. Only the members that the
// module calls.
namespace CSW.Modules.Artikly {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using CSW.CSWSystem;
    using CSW.CSWSystem.Interfaces;
    using CSW.Modules.Adresar;
    using CSW.Modules.Artikly.Interfaces;

    public enum TypEvidence { Jednoducha, Sarze, VyrobniCisla }

    /// <summary>Artikl katalogu; Dodavatele jsou názvy a kódy artiklu u jednotlivých firem (elementy Dodavatel).</summary>
    public class Artikl : S5Object, IArtikl, IObjectWithPoznamka {
        public string Nazev { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
        public string Katalog { get; set; } = string.Empty;
        public string Zkratka20 { get; set; } = string.Empty;
        public string Zkratka12 { get; set; } = string.Empty;
        public string PLU { get; set; } = string.Empty;
        public string CarovyKod { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
        public Stat StatPuvodu { get; set; } = new Stat();
        public JednotkyArtiklu Jednotky { get; set; } = new JednotkyArtiklu();
        public VyrobceArtiklu Vyrobce { get; set; } = new VyrobceArtiklu();
        public RozsirenePopisyArtiklu RozsirenePopisy { get; set; } = new RozsirenePopisyArtiklu();
        public HTMLPopisyArtiklu HTMLPopisy { get; set; } = new HTMLPopisyArtiklu();
        public TypEvidence TypEvidence { get; set; }
        public decimal ProdejniCena { get; set; }
        public decimal ProdejniCenaSDPH { get; set; }
        public decimal SazbaDPH { get; set; }
        public string SayDatasem { get; set; } = string.Empty;
        public DateTime DatumPlatnosti { get; set; } = S5Constants.MinDateTime;
        public decimal Hmotnost { get; set; }
        public decimal Vykon { get; set; }
        public string TypRadiatoru { get; set; } = string.Empty;
        public string DalsiUdaj { get; set; } = string.Empty;
        public decimal Rozmer { get; set; }
        [XmlElement("Dodavatel")]
        public List<DodavatelArtiklu> Dodavatele { get; set; } = new List<DodavatelArtiklu>();
    }

    public class DodavatelArtiklu {
        public Guid Firma_ID { get; set; }
        public string Nazev { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
    }

    public class Stat {
        public string Nazev { get; set; } = string.Empty;
    }

    public class JednotkyArtiklu {
        public JednotkaArtiklu HlavniJednotka { get; set; } = new JednotkaArtiklu();
    }

    public class JednotkaArtiklu {
        public string Kod { get; set; } = string.Empty;
        public KodJednotky KodProTisk { get; set; } = new KodJednotky();
    }

    public class KodJednotky {
        public string Kod { get; set; } = string.Empty;
    }

    public class VyrobceArtiklu {
        public Guid Firma_ID { get; set; }
        [XmlIgnore]
        public Firma Firma => AgendaFile.Najdi<Firma>(this.Firma_ID) ?? new Firma { ID = this.Firma_ID };
    }

    public class RozsirenePopisyArtiklu {
        public RozsirenyPopis Popis1 { get; set; } = new RozsirenyPopis();
        public RozsirenyPopis Popis2 { get; set; } = new RozsirenyPopis();
        public RozsirenyPopis Popis3 { get; set; } = new RozsirenyPopis();
    }

    public class RozsirenyPopis {
        public string Popis { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
    }

    public class HTMLPopisyArtiklu {
        public HTMLPopis HTMLPopis1 { get; set; } = new HTMLPopis();
        public HTMLPopis HTMLPopis2 { get; set; } = new HTMLPopis();
        public HTMLPopis HTMLPopis3 { get; set; } = new HTMLPopis();
    }

    public class HTMLPopis {
        public string Popis { get; set; } = string.Empty;
        public string PoznamkaPlaintext { get; set; } = string.Empty;
    }
}

namespace CSW.Modules.Artikly.Interfaces {
    using System;

    public interface IArtikl {
        void Load(Guid id);
        Guid ID { get; }
        string Nazev { get; }
        string Kod { get; }
        string Katalog { get; }
        string Zkratka20 { get; }
        string Zkratka12 { get; }
        string PLU { get; }
        string CarovyKod { get; }
        Stat StatPuvodu { get; }
        JednotkyArtiklu Jednotky { get; }
        VyrobceArtiklu Vyrobce { get; }
        RozsirenePopisyArtiklu RozsirenePopisy { get; }
        HTMLPopisyArtiklu HTMLPopisy { get; }
        decimal ProdejniCena { get; }
        decimal ProdejniCenaSDPH { get; }
    }
}
