// Stand-in for the host accounting program's API (data part): S5Object, constants and the agenda
// file that a run is given. Only the members that the module calls.
//
// Agenda file: one XML file, root <Agenda>, each child one record, its element named after the
// record's class; the record's values are child elements named after its properties, its id is
// the attribute ID. Links to other records are ids (Artikl_ID, Firma_ID, Cenik_ID; an id with no
// record in the file gives an empty record with that id). Document items
// are <Polozka> elements inside their document. Omitted values stay empty (0, empty text,
// S5Constants.MinDateTime; an item is shown on output unless <ZobrazovatNaVystupu>false</...>;
// an issued invoice is a credit note with <Dobropis>true</Dobropis>).
//   <Agenda>
//     <Firma ID="11111111-0000-0000-0000-000000000001"><Nazev>Odběratel s.r.o.</Nazev></Firma>
//     <Artikl ID="22222222-0000-0000-0000-000000000001"><Nazev>Radiátor</Nazev><Kod>R1</Kod>
//       <ProdejniCena>100</ProdejniCena><ProdejniCenaSDPH>121</ProdejniCenaSDPH>
//       <Dodavatel><Firma_ID>11111111-0000-0000-0000-000000000001</Firma_ID><Nazev>Jeho název</Nazev><Kod>J1</Kod></Dodavatel>
//     </Artikl>
//     <FakturaVydana ID="33333333-0000-0000-0000-000000000001"><CisloDokladu>FV001</CisloDokladu>
//       <Adresa><Nazev>Odběratel s.r.o.</Nazev><Firma_ID>11111111-0000-0000-0000-000000000001</Firma_ID></Adresa>
//       <Polozka><Poradi>1</Poradi><Nazev>Radiátor</Nazev><Mnozstvi>2</Mnozstvi>
//         <ObsahPolozky><Artikl_ID>22222222-0000-0000-0000-000000000001</Artikl_ID></ObsahPolozky></Polozka>
//     </FakturaVydana>
//   </Agenda>
// Record elements: FakturaVydana, FakturaPrijata, DodaciListPrijaty, DodaciListVydany,
// ProdejkaVydana, ProdejkaPrijata, ObjednavkaPrijata, ObjednavkaVydana, PoptavkaVydana,
// SkladovyDoklad (TypDokladu PRIJEMKA/VYDEJKA), Prevodka, Vyrobka, Artikl, Cenik, PolozkaCeniku,
// Firma, Zasoba. Load with AgendaFile.Load(path); S5Object.Load(id) then finds the record.
namespace CSW.CSWSystem {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;
    using CSW.Modules.Adresar;
    using CSW.Modules.Artikly;
    using CSW.Modules.Ceniky;
    using CSW.Modules.EconomicBase;
    using CSW.Modules.EconomicBase.Interfaces;
    using CSW.Modules.Fakturace;
    using CSW.Modules.Objednavky;
    using CSW.Modules.SkladoveDoklady;
    using CSW.Modules.Sklady;

    public interface IS5ObjectConstructorParameters { }

    public static class S5Constants {
        public static readonly DateTime MinDateTime = DateTime.MinValue;
    }

    /// <summary>Záznam agendy s identifikátorem; Load převezme hodnoty záznamu z načteného souboru agendy.</summary>
    public class S5Object {
        public S5Object() { }
        public S5Object(IS5ObjectConstructorParameters parametry) { }

        [XmlAttribute]
        public Guid ID { get; set; }

        public void Load(Guid id) {
            S5Object zaznam = AgendaFile.Najdi(id);
            if (zaznam == null || zaznam.GetType() != this.GetType()) {
                throw new KeyNotFoundException(this.GetType().Name + " " + id + " v agendě není.");
            }
            for (Type typ = this.GetType(); typ != typeof(object); typ = typ.BaseType) {
                foreach (FieldInfo pole in typ.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    pole.SetValue(this, pole.GetValue(zaznam));
                }
            }
        }
    }

    /// <summary>Soubor agendy (formát viz začátek souboru) a záznamy z něj načtené.</summary>
    [XmlRoot("Agenda")]
    public class AgendaFile {
        private static Dictionary<Guid, S5Object> nactene = new Dictionary<Guid, S5Object>();

        [XmlElement(typeof(FakturaVydana)), XmlElement(typeof(FakturaPrijata)), XmlElement(typeof(DodaciListPrijaty)),
         XmlElement(typeof(DodaciListVydany)), XmlElement(typeof(ProdejkaVydana)), XmlElement(typeof(ProdejkaPrijata)),
         XmlElement(typeof(ObjednavkaPrijata)), XmlElement(typeof(ObjednavkaVydana)), XmlElement(typeof(PoptavkaVydana)),
         XmlElement(typeof(SkladovyDoklad)), XmlElement(typeof(Prevodka)), XmlElement(typeof(Vyrobka)),
         XmlElement(typeof(Artikl)), XmlElement(typeof(Cenik)), XmlElement(typeof(PolozkaCeniku)),
         XmlElement(typeof(Firma)), XmlElement(typeof(Zasoba))]
        public List<S5Object> Zaznamy = new List<S5Object>();

        /// <summary>Načte soubor agendy; nahradí záznamy načtené dříve.</summary>
        public static void Load(string cesta) {
            AgendaFile agenda;
            using (StreamReader reader = new StreamReader(cesta)) {
                agenda = (AgendaFile)new XmlSerializer(typeof(AgendaFile)).Deserialize(reader);
            }
            nactene = new Dictionary<Guid, S5Object>();
            foreach (S5Object zaznam in agenda.Zaznamy) {
                nactene[zaznam.ID] = zaznam;
                if (zaznam is IDoklad doklad) {
                    foreach (PolozkaDokladu polozka in doklad.Polozky) {
                        polozka.Doklad = zaznam;
                    }
                }
            }
        }

        /// <summary>Všechny načtené záznamy daného typu v pořadí souboru.</summary>
        public static IEnumerable<T> Seznam<T>() where T : S5Object => nactene.Values.OfType<T>();

        public static S5Object Najdi(Guid id) => nactene.TryGetValue(id, out S5Object zaznam) ? zaznam : null;

        public static T Najdi<T>(Guid id) where T : S5Object => Najdi(id) as T;
    }
}

namespace CSW.CSWSystem.Interfaces {
    public interface IObjectWithPoznamka {
        string Poznamka { get; }
    }
}

namespace CSW.CSWSystem.Shared {
    using System;
    using System.Xml.Serialization;
    using CSW.Modules.Adresar;
    using CSW.Modules.Ceniky;

    /// <summary>Kód a název z číselníku (středisko, zakázka, činnost).</summary>
    public class Ciselnik {
        public string Kod { get; set; } = string.Empty;
        public string Nazev { get; set; } = string.Empty;
    }

    /// <summary>Adresa dokladu; Firma je záznam adresáře s Firma_ID.</summary>
    public class AdresaDokladu {
        public string Nazev { get; set; } = string.Empty;
        public string Ulice { get; set; } = string.Empty;
        public string PSC { get; set; } = string.Empty;
        public string Misto { get; set; } = string.Empty;
        public Guid Firma_ID { get; set; }
        [XmlIgnore]
        public Firma Firma => CSW.CSWSystem.AgendaFile.Najdi<Firma>(this.Firma_ID) ?? new Firma { ID = this.Firma_ID };
    }

    public class ZpusobPlatby {
        public string Nazev { get; set; } = string.Empty;
    }

    /// <summary>Platební údaje záznamu, jak je čtou sloupce Platba* štítku.</summary>
    public class Platba {
        public string Cislo { get; set; } = string.Empty;
        public string Kod1 { get; set; } = string.Empty;
        public string Kod2 { get; set; } = string.Empty;
        public string Prikaz { get; set; } = string.Empty;
    }
}

namespace CSW.CSWSystem.Shared.Interfaces {
    using CSW.CSWSystem.Shared;
    using CSW.Modules.Ceniky;

    public interface IVariabilniSymbol {
        string VariabilniSymbol { get; }
    }

    /// <summary>Způsob platby, ceník, symboly a platba záznamu (doklad, firma).</summary>
    public interface IPlatebniUdaje {
        ZpusobPlatby ZpusobPlatby { get; }
        Cenik Cenik { get; }
        string VariabilniSymbol { get; }
        string KonstantniSymbol { get; }
        string SpecifickySymbol { get; }
        Platba Platba { get; }
    }
}
