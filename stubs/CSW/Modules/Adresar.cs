// Stand-in for the host accounting program's API: companies of the address book. Only the
// members that the module calls.
namespace CSW.Modules.Adresar {
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using CSW.CSWSystem;
    using CSW.CSWSystem.Shared;
    using CSW.CSWSystem.Shared.Interfaces;
    using CSW.Modules.Adresar.Interfaces;
    using CSW.Modules.Ceniky;

    /// <summary>Firma adresáře s adresami, hlavní osobou a platebními údaji.</summary>
    public class Firma : S5Object, IFirma, IPlatebniUdaje {
        public string Nazev { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
        public string ICO { get; set; } = string.Empty;
        public string DIC { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
        public AdresyFirmy Adresy { get; set; } = new AdresyFirmy();
        public OsobyFirmy Osoby { get; set; } = new OsobyFirmy();
        public ZpusobPlatby ZpusobPlatby { get; set; } = new ZpusobPlatby();
        public Platba Platba { get; set; } = new Platba();
        public Guid Cenik_ID { get; set; }
        [XmlIgnore]
        public Cenik Cenik => AgendaFile.Najdi<Cenik>(this.Cenik_ID) ?? new Cenik { ID = this.Cenik_ID };
        string IPlatebniUdaje.VariabilniSymbol => string.Empty;
        string IPlatebniUdaje.KonstantniSymbol => string.Empty;
        string IPlatebniUdaje.SpecifickySymbol => string.Empty;
    }

    public class AdresyFirmy {
        public AdresaFirmy ObchodniAdresa { get; set; } = new AdresaFirmy();
        public AdresaFirmy FakturacniAdresa { get; set; } = new AdresaFirmy();
        public AdresaFirmy Provozovna { get; set; } = new AdresaFirmy();
    }

    public class AdresaFirmy {
        public string Nazev { get; set; } = string.Empty;
        public string Ulice { get; set; } = string.Empty;
        public string KodPsc { get; set; } = string.Empty;
        public string Misto { get; set; } = string.Empty;
        public string NazevStatu { get; set; } = string.Empty;
    }

    public class OsobyFirmy {
        public Osoba HlavniOsoba { get; set; } = new Osoba();
    }

    public class Osoba {
        public string Osloveni { get; set; } = string.Empty;
        public string Jmeno { get; set; } = string.Empty;
        public string KrestniJmeno { get; set; } = string.Empty;
        public string Prijmeni { get; set; } = string.Empty;
        public string Nazev { get; set; } = string.Empty;
        public string TitulPred { get; set; } = string.Empty;
        public string TitulZa { get; set; } = string.Empty;
        public string Poznamka { get; set; } = string.Empty;
        public FunkceOsoby FunkceOsoby { get; set; } = new FunkceOsoby();
        public AdresaFirmy Adresa { get; set; } = new AdresaFirmy();

        /// <summary>Tituly, křestní jméno a příjmení; prázdné části vynechá.</summary>
        public string SlozJmeno() => string.Join(" ", new[] { this.TitulPred, this.KrestniJmeno, this.Prijmeni, this.TitulZa }.Where(s => !string.IsNullOrEmpty(s)));
    }

    public class FunkceOsoby {
        public string Name { get; set; } = string.Empty;
    }
}

namespace CSW.Modules.Adresar.Interfaces {
    using System;

    public interface IFirma {
        void Load(Guid id);
        string Kod { get; }
        string ICO { get; }
        string DIC { get; }
        string Poznamka { get; }
        AdresyFirmy Adresy { get; }
        OsobyFirmy Osoby { get; }
    }
}
