/*
 * Builds label rows in the vystup table for one record, picked by the id argument and the
 * typZdroje field. For document kinds the record is loaded and each item marked for output has its
 * quantity table filled by NaplnTabulkuMnozstvi. Each row of that table then becomes one
 * StitekData, whose setters are called and whose Write ends the label. Values come from the loaded
 * header and item, from fixed positions of the quantity-table row, from helper methods and from a
 * CommonStitekData built per label. Shared state lives in fields: tabulkaMnozstvi, the numbering
 * in poradiGlobalne, and ImageTempFilesString, which every CommonStitekData receives and hands
 * back.
 */
using System;
using System.Data;
using CSW.CSWSystem;
using CSW.CSWSystem.Interfaces;
using CSW.CSWSystem.Shared;
using CSW.CSWSystem.Shared.Interfaces;
using CSW.Modules.Adresar;
using CSW.Modules.Adresar.Interfaces;
using CSW.Modules.Artikly;
using CSW.Modules.Artikly.Interfaces;
using CSW.Modules.Ceniky;
using CSW.Modules.Ceniky.Interfaces;
using CSW.Modules.EconomicBase;
using CSW.Modules.EconomicBase.Interfaces;
using CSW.Modules.Fakturace;
using CSW.Modules.Fakturace.Interfaces;
using CSW.Modules.Objednavky;
using CSW.Modules.Objednavky.Interfaces;
using CSW.Modules.Obchod.Interfaces;
using CSW.Modules.Saldo.Interfaces;
using CSW.Modules.SkladoveDoklady;
using CSW.Modules.SkladoveDoklady.Interfaces;
using CSW.Modules.Sklady;
using CSW.Modules.Sklady.Interfaces;
using SELDETIX.Modules.LandeLin.Interfaces;

namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Represents a class for generating sticker data using the CSW API.
/// </summary>
public partial class LandeLinCommon : S5Object, ILandeLinCommon {
    /// <summary>
    /// Writes label rows for one record into vystup, choosing the record kind by this.typZdroje.
    /// Document kinds give one row per entry of tabulkaMnozstvi for each shown item. Catalog items,
    /// price list entries, stock items and companies give exactly one row. The result is always 0,
    /// including when the record has no items or nothing is written.
    /// </summary>
    private int ZapisStitky(DataTable vystup, Guid id) {
        // The local is reassigned to a new StitekData for every label, so at any moment it refers
        // only to the label being filled. In the single-record cases it is assigned exactly once.
        StitekData stitek;
        // Refers only to the CommonStitekData of the current label. It is rebuilt for each label
        // and read only between its construction and that label's Write.
        CommonStitekData spolecnaData;
        // There are sixteen record locals here for sixteen cases, and each case uses exactly one
        // of them. Because the switch runs a single case per call, only one of them is ever
        // assigned and loaded during a call.
        IFirma firma;
        IPolozkaCeniku polozkaCeniku;
        IArtikl artikl;
        IZasoba zasoba;
        // Issued and received forms of invoices, receipts, delivery notes and orders are separate
        // types, each with its own item type in its foreach. That is why they cannot share one
        // local.
        IFakturaVydana fakturaVydana;
        IFakturaPrijata fakturaPrijata;
        IProdejkaVydana prodejkaVydana;
        ISkladovyDoklad skladovyDoklad;
        IDodaciListVydany dodaciListVydany;
        IPrevodka prevodka;
        IObjednavkaPrijata objednavkaPrijata;
        IDodaciListPrijaty dodaciListPrijaty;
        IProdejkaPrijata prodejkaPrijata;
        // Vyrobka is the only record type built with a constructor argument. All other cases call
        // a parameterless constructor before Load.
        IVyrobka vyrobka;
        IObjednavkaVydana objednavkaVydana;
        IPoptavkaVydana poptavkaVydana;
        // Both start empty because C# requires a local to be definitely assigned before it is
        // passed by ref to NajdiArtiklDodavatele. They keep whatever the last successful lookup
        // left in them across items and cases, but they are only copied onto a label when that
        // call returns true.
        string dodavatelNazev = string.Empty;
        // Six cases call the supplier lookup. Only the issued delivery note and the issued sales
        // receipt clear these two strings again before their items. The others start from the
        // empty strings set here, which amounts to the same thing, since only one case runs per
        // call.
        string dodavatelKod = string.Empty;
        // There is no default branch. A typZdroje value not listed below loads nothing, writes no
        // row and still returns 0.
        switch (this.typZdroje) {
        // An issued invoice is one of the kinds that replaces the article name, code and catalog
        // with the customer-specific values when NajdiArtiklDodavatele finds them for the
        // invoice's company.
        case TypZdroje.VYSTFAKTURA:
            // Every header value read below comes from this single loaded instance: Adresa,
            // Stredisko, Zakazka, Cinnost, CisloDokladu and the dates. Labels of one invoice
            // therefore cannot disagree on them.
            fakturaVydana = new FakturaVydana();
            // Load runs once per call of ZapisStitky. Labelling the same invoice twice loads it
            // twice, because the object lives only in a local of this call.
            fakturaVydana.Load(id);
            // Labels are written in the order the invoice exposes its items. The local and global
            // row numbers below follow that order.
            foreach (PolozkaFakturyVydane polozka in fakturaVydana.Polozky) {
                // Items whose link is not marked for output produce no label at all, not a blank
                // one. Their quantity table is never built.
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    // The item's full quantity goes in, and the rows left in this.tabulkaMnozstvi
                    // decide how many labels the item gets. An empty table writes nothing for the
                    // item. The table is a shared field that is refilled per item, so it must be
                    // read before the next item's call.
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    // Each row of the quantity table becomes one label. Every other field below is
                    // repeated unchanged on each of them except the row-derived quantity and
                    // article columns.
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        // A fresh StitekData is built on vystup for each label, so no value
                        // carries over from the previous label through this object.
                        stitek = new StitekData(vystup);
                        // The local row number is the item's stored Poradi, not a label counter.
                        // An item with Poradi 2 whose quantity table has three rows gives three
                        // labels, each showing 2.
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        // Called once per label, so an item split into several quantity rows asks
                        // the global numbering once per row, not once per item.
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        // The item-name column takes the name written on the invoice line. That
                        // name can differ from the article's name, which goes to ArtiklNazev
                        // further down.
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        // Invoice items read Katalog through the PolozkaFaktury base type. The
                        // cast throws InvalidCastException if an item is not one.
                        stitek.KatalogLegacy(((PolozkaFaktury)polozka).Katalog);
                        // Both short names come from the article inside the item content. They are
                        // copied as the article holds them, with no trimming or padding in this
                        // method.
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        // Unboxing needs the cell to hold exactly a decimal. An int or double
                        // column, or DBNull, throws InvalidCastException instead of converting.
                        // Column 0 is the per-label quantity, not polozka.Mnozstvi.
                        stitek.Mnozstvi((decimal)radek[0]);
                        // KodLegacy receives the article code, and the supplier lookup below never
                        // touches it. After a match the label still shows the article's own code
                        // here while ArtiklKod shows the supplier code.
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        // PLU, barcode and country of origin belong to the article, so every label
                        // of the same article repeats them whatever the document.
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        // The country of origin is written through its Nazev, so the column holds
                        // a country name and not a code or an object.
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        // The print unit code comes from the item content's unit. ArtiklJednotka
                        // below takes the document item's own Jednotka, so the two columns can
                        // differ on the same label.
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        // The article note is read through IObjectWithPoznamka. The cast throws if
                        // the article type does not implement it.
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        // The manufacturer name is reached through the article's Vyrobce and then
                        // its Firma, and it is read again for every label of the item.
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        // The three extended descriptions are written as text and note pairs.
                        // Popis1 to Popis3 each fill their own two columns, and an empty
                        // description still writes an empty pair.
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        // For HTML descriptions the note column takes PoznamkaPlaintext, while the
                        // extended descriptions above take Poznamka. The two families of note
                        // columns come from different properties.
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        // The article identifier written here is the same ID passed to
                        // NajdiArtiklDodavatele further down, so the label records which article
                        // the lookup was made for.
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Address fields come from the invoice header, so every label of the
                        // invoice carries the same address.
                        stitek.AdresaNazev(fakturaVydana.Adresa.Nazev);
                        stitek.AdresaUlice(fakturaVydana.Adresa.Ulice);
                        // Document addresses expose the postcode as PSC. Company addresses in the
                        // ADRESA case read KodPsc instead, so the two kinds fill their postcode
                        // columns from differently named properties.
                        stitek.AdresaPSC(fakturaVydana.Adresa.PSC);
                        stitek.AdresaMisto(fakturaVydana.Adresa.Misto);
                        // The end-recipient columns are filled separately from Adresa and are not
                        // copied from it.
                        stitek.AdresaKoncovehoPrijemceNazev(fakturaVydana.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(fakturaVydana.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(fakturaVydana.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(fakturaVydana.AdresaKoncovehoPrijemce.Misto);
                        // The Informace* codes and Nazev* names come in pairs: one set from the
                        // document header and one set from the item. They are kept in separate
                        // columns even when they match.
                        stitek.InformaceStredisko(fakturaVydana.Stredisko.Kod);
                        // The job and activity codes follow the same header pattern as the cost
                        // centre. They are read from the invoice and are identical on each label
                        // it produces.
                        stitek.InformaceZakazka(fakturaVydana.Zakazka.Kod);
                        stitek.InformaceCinnost(fakturaVydana.Cinnost.Kod);
                        // These codes come from polozka, so two items of one invoice can print
                        // different cost centres, jobs or activities next to the same header
                        // values.
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        // The Nazev* columns pair with the code columns above. They hold the names
                        // of the same header and item objects.
                        stitek.NazevStrediska(fakturaVydana.Stredisko.Nazev);
                        stitek.NazevZakazky(fakturaVydana.Zakazka.Nazev);
                        stitek.NazevCinnosti(fakturaVydana.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // The document reference is read through IHrazenyDoklad. Non-invoice cases
                        // read a plain Odkaz property instead.
                        stitek.OdkazDokladu(((IHrazenyDoklad)fakturaVydana).OdkazNaDoklad);
                        // The invoice number, together with CisloRadkuDokladu, ties each label to
                        // one line of one invoice.
                        stitek.CisloDokladu(fakturaVydana.CisloDokladu);
                        // The item's note goes here and the invoice's note goes to PoznamkaDokladu
                        // next, so every label of this item carries both notes.
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)fakturaVydana).Poznamka);
                        // The issue date is copied as a DateTime value. Only the single-record
                        // cases write S5Constants.MinDateTime here instead of a document date.
                        stitek.DatumVystaveni(fakturaVydana.DatumVystaveni);
                        // Movement date, movement time and the original document are reached
                        // through IFaktura. A type that does not implement it throws
                        // InvalidCastException here.
                        stitek.DatumSkladovehoPohybu(((IFaktura)fakturaVydana).DatumSkladovehoPohybu);
                        // Movement time is a column of its own beside the movement date. Both are
                        // read through the same IFaktura view of the loaded invoice.
                        stitek.CasSkladovehoPohybu(((IFaktura)fakturaVydana).CasSkladovehoPohybu);
                        // Only the two invoice cases fill PuvodniDoklad and PuvodniDokladRadku
                        // from data. Every other case writes empty strings.
                        stitek.PuvodniDoklad(((IFaktura)fakturaVydana).PuvodniDoklad);
                        // The line-level original document comes from the item, so two items of
                        // the same invoice can show different values, while PuvodniDoklad above is
                        // shared by all of them.
                        stitek.PuvodniDokladRadku(polozka.PuvodniDoklad);
                        // This variable symbol is the document's own. VarSym further down is a
                        // separate column filled by CommonStitekData.
                        stitek.VariabilniSymbol(((ISaldokontniDoklad)fakturaVydana).VariabilniSymbol);
                        // The article's own name, code and catalog are set first. The supplier
                        // lookup that follows runs only afterwards, so on a match the supplier
                        // values are the ones passed last.
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        // ArtiklKod starts with the same article code already given to KodLegacy.
                        // Of the two, only ArtiklKod is passed the supplier code after a match.
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // ArtiklKatalog starts with the article's catalog, while KatalogLegacy
                        // above took the invoice item's Katalog. The two columns can hold
                        // different values even without a match.
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        // The lookup pairs the article with the company on the invoice address.
                        // Its result is used only when it returns true, so a miss leaves the
                        // defaults above.
                        if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, fakturaVydana.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                            // Example: article code A1, and a lookup returning true with name Desk
                            // and code D7. This branch passes Desk to ArtiklNazev and D7 to
                            // ArtiklKod and ArtiklKatalog, while KodLegacy was already given A1
                            // above.
                            stitek.ArtiklNazev(dodavatelNazev);
                            // Passing dodavatelKod to both ArtiklKod and ArtiklKatalog means a
                            // template printing both columns shows the same supplier code twice
                            // after a match.
                            stitek.ArtiklKod(dodavatelKod);
                            // On a match the catalog column receives the same code as ArtiklKod,
                            // not a separate catalog value.
                            stitek.ArtiklKatalog(dodavatelKod);
                        }
                        // Both prices come from CenaArtiklu for the article, not from the invoice
                        // line. A discounted or manually priced line still prints the article's
                        // price. The flag selects the price with VAT (true) or without it (false).
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        // CenaArtiklu runs twice per label. An item whose quantity table has five
                        // rows therefore causes ten price calls for the same article.
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        // ToString on DBNull gives an empty string, so these text columns tolerate
                        // missing cells. The cast columns 43, 76 and 80 do not.
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        // Every case reads these cells by fixed position, so the labels depend on
                        // the column layout that NaplnTabulkuMnozstvi produces. A shifted layout
                        // would make every document case read the wrong cell, and nothing at
                        // compile time would catch it.
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        // Column 43 must hold a boxed DateTime. DBNull or a string throws
                        // InvalidCastException.
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        // The evidence type is written as the enum's integer value. Its text comes
                        // separately from column 49.
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        // Column 49 supplies the evidence type as text, beside the integer taken
                        // from the article's TypEvidence. The code does not compare the two.
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        // Weight is written as text through ToString, so its format is whatever
                        // the cell's stored type gives under ToString, not a format chosen here.
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        // Columns 76 and 80 must hold boxed decimals, the same as column 0. Any
                        // other numeric type throws.
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        // Column 78 goes to ArtiklDalsiUdaj as text. Like column 77, this method
                        // only copies it and does not interpret it.
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        // A new CommonStitekData is built for every label from the document item.
                        // It receives the current ImageTempFilesString.
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        // The ten payment and price-list columns all come from this one
                        // CommonStitekData, which was built from the invoice item and not from the
                        // invoice header.
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        // The price list name and its time text also come from CommonStitekData.
                        // Even the CENIK case takes them from there rather than from its loaded
                        // price list entry.
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        // Constant and specific symbols, like VarSym, come only from
                        // CommonStitekData. No case writes these three columns straight from a
                        // loaded document.
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        // The two payment codes are separate columns, both taken from the same
                        // CommonStitekData instance as the payment number above.
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        // PlatbaPrikaz is the last common value read before ImageTempFilesString
                        // is taken back from the same instance.
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        // The string is written back before the next label, so each following
                        // CommonStitekData starts from the value the previous one returned.
                        // Skipping this would lose what earlier labels added.
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        // Write comes only after every field and the common payment data are set,
                        // once per label.
                        stitek.Write();
                    }
                }
            }
            // Items are handled one after another, so if a cast or unboxing throws on a later
            // item, the labels of earlier items have already gone through Write.
            break;
        // A received invoice fills the same columns as an issued one, with two exceptions. It does
        // no supplier lookup, and it never sets ArtiklKatalog.
        case TypZdroje.PRIJFAKTURA:
            // The received invoice is loaded the same way. Its items are PolozkaFakturyPrijate,
            // and the loop still reads Katalog through the PolozkaFaktury base.
            fakturaPrijata = new FakturaPrijata();
            fakturaPrijata.Load(id);
            // Each visible item of the received invoice gets as many labels as its quantity table
            // has rows. An item whose table comes back empty writes no label, although it is
            // marked for output.
            foreach (PolozkaFakturyPrijate polozka in fakturaPrijata.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        // KatalogLegacy receives the item's catalog through the invoice base type.
                        // ArtiklKatalog receives no value in this case, so a template column bound
                        // to it gets nothing from here.
                        stitek.KatalogLegacy(((PolozkaFaktury)polozka).Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Both address blocks come from the received invoice. Every label of it
                        // carries the partner address from the invoice header, whatever the item.
                        stitek.AdresaNazev(fakturaPrijata.Adresa.Nazev);
                        stitek.AdresaUlice(fakturaPrijata.Adresa.Ulice);
                        stitek.AdresaPSC(fakturaPrijata.Adresa.PSC);
                        stitek.AdresaMisto(fakturaPrijata.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(fakturaPrijata.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(fakturaPrijata.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(fakturaPrijata.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(fakturaPrijata.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(fakturaPrijata.Stredisko.Kod);
                        stitek.InformaceZakazka(fakturaPrijata.Zakazka.Kod);
                        stitek.InformaceCinnost(fakturaPrijata.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(fakturaPrijata.Stredisko.Nazev);
                        stitek.NazevZakazky(fakturaPrijata.Zakazka.Nazev);
                        stitek.NazevCinnosti(fakturaPrijata.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // As for the issued invoice, the received invoice type must implement
                        // IHrazenyDoklad for the reference and IFaktura for movement date, time
                        // and original document. Otherwise these casts throw.
                        stitek.OdkazDokladu(((IHrazenyDoklad)fakturaPrijata).OdkazNaDoklad);
                        stitek.CisloDokladu(fakturaPrijata.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)fakturaPrijata).Poznamka);
                        stitek.DatumVystaveni(fakturaPrijata.DatumVystaveni);
                        stitek.DatumSkladovehoPohybu(((IFaktura)fakturaPrijata).DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(((IFaktura)fakturaPrijata).CasSkladovehoPohybu);
                        stitek.PuvodniDoklad(((IFaktura)fakturaPrijata).PuvodniDoklad);
                        // The item's own original document goes here, so it can vary from line to
                        // line on one received invoice.
                        stitek.PuvodniDokladRadku(polozka.PuvodniDoklad);
                        // The variable symbol is read through ISaldokontniDoklad, the same
                        // interface the issued invoice uses. It is unrelated to VarSym from
                        // CommonStitekData.
                        stitek.VariabilniSymbol(((ISaldokontniDoklad)fakturaPrijata).VariabilniSymbol);
                        // Name and code stay the article's own here. ArtiklKatalog is not set in
                        // this case.
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // Prices are again the article's, from CenaArtiklu. The amounts on the
                        // received invoice line are not used on the label.
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        // The received-invoice item is the source object handed to
                        // CommonStitekData, together with the current ImageTempFilesString.
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A received delivery note takes its document reference from Odkaz and its dates directly
        // from the note. It has no supplier lookup and no catalog column.
        case TypZdroje.PRIJDODLIST:
            // A received delivery note is loaded by id. Its items are read as
            // PolozkaDodacihoListuPrijateho in the loop below.
            dodaciListPrijaty = new DodaciListPrijaty();
            dodaciListPrijaty.Load(id);
            // Only items whose Vazba is marked for output take part. The same ObsahPolozky is then
            // passed to NaplnTabulkuMnozstvi with the item's Mnozstvi.
            foreach (PolozkaDodacihoListuPrijateho polozka in dodaciListPrijaty.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        // Delivery note items expose Katalog directly, without the invoice base
                        // cast.
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // The note's main address and end-recipient address are copied field by
                        // field (name, street, postcode, place) and are identical on every label
                        // of the note.
                        stitek.AdresaNazev(dodaciListPrijaty.Adresa.Nazev);
                        stitek.AdresaUlice(dodaciListPrijaty.Adresa.Ulice);
                        stitek.AdresaPSC(dodaciListPrijaty.Adresa.PSC);
                        stitek.AdresaMisto(dodaciListPrijaty.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(dodaciListPrijaty.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(dodaciListPrijaty.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(dodaciListPrijaty.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(dodaciListPrijaty.AdresaKoncovehoPrijemce.Misto);
                        // Header codes come from the note and item codes from the item, so one
                        // label can show two different cost centres when the item overrides the
                        // header.
                        stitek.InformaceStredisko(dodaciListPrijaty.Stredisko.Kod);
                        stitek.InformaceZakazka(dodaciListPrijaty.Zakazka.Kod);
                        stitek.InformaceCinnost(dodaciListPrijaty.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(dodaciListPrijaty.Stredisko.Nazev);
                        stitek.NazevZakazky(dodaciListPrijaty.Zakazka.Nazev);
                        stitek.NazevCinnosti(dodaciListPrijaty.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // The plain Odkaz property is used here. Only invoices go through
                        // IHrazenyDoklad.
                        stitek.OdkazDokladu(dodaciListPrijaty.Odkaz);
                        // The note number, with the item's Poradi, places each label on one line
                        // of the received note.
                        stitek.CisloDokladu(dodaciListPrijaty.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)dodaciListPrijaty).Poznamka);
                        stitek.DatumVystaveni(dodaciListPrijaty.DatumVystaveni);
                        stitek.DatumSkladovehoPohybu(dodaciListPrijaty.DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(dodaciListPrijaty.CasSkladovehoPohybu);
                        // The original document, the original document of the line and the
                        // variable symbol are always empty for this kind.
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // Prices for received note labels come from CenaArtiklu for the article,
                        // with and without VAT. Nothing on the note itself supplies a price.
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        // The received-note item is the source for CommonStitekData. The payment
                        // and price-list columns are filled from it.
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A catalog item writes exactly one label. It has no item loop, no quantity table, and no
        // local or global row numbers.
        case TypZdroje.KATALOG:
            // The catalog article is loaded directly. With no document and no item, no address,
            // cost-centre, reference or row-number column is set in this case.
            artikl = new Artikl();
            artikl.Load(id);
            // This single StitekData is the case's only label, and the Write at the end of the
            // case is its only Write.
            stitek = new StitekData(vystup);
            // Without a document line, the item-name column takes the article's own Nazev, the
            // same value given to ArtiklNazev further down.
            stitek.NazevPolozkyDokladu(artikl.Nazev);
            // KatalogLegacy and KodLegacy read the article directly, so for a catalog label
            // KodLegacy equals ArtiklKod. ArtiklKatalog is not set in this case.
            stitek.KatalogLegacy(artikl.Katalog);
            stitek.ArtiklZkratka20(artikl.Zkratka20);
            stitek.ArtiklZkratka12(artikl.Zkratka12);
            // The quantity comes from MnozstviArtiklu for the article. It is not limited to one
            // warehouse.
            stitek.Mnozstvi(this.MnozstviArtiklu(artikl.ID));
            stitek.KodLegacy(artikl.Kod);
            stitek.ArtiklPLU(artikl.PLU);
            stitek.ArtiklCarovyKod(artikl.CarovyKod);
            stitek.ArtiklStatPuvodu(artikl.StatPuvodu.Nazev);
            // With no document item, the main unit of the article supplies both the print code and
            // ArtiklJednotka.
            stitek.ArtiklHlavniJednotkaKodProTisk(artikl.Jednotky.HlavniJednotka.KodProTisk.Kod);
            stitek.ArtiklPoznamka(((IObjectWithPoznamka)artikl).Poznamka);
            stitek.ArtiklNazevVyrobce(artikl.Vyrobce.Firma.Nazev);
            // ArtiklJednotka gets the main unit's Kod, while the print column above gets that
            // unit's KodProTisk.Kod. The two columns can differ for the same unit.
            stitek.ArtiklJednotka(artikl.Jednotky.HlavniJednotka.Kod);
            stitek.ArtiklPopis1(artikl.RozsirenePopisy.Popis1.Popis);
            stitek.ArtiklPopis1Poznamka(artikl.RozsirenePopisy.Popis1.Poznamka);
            stitek.ArtiklPopis2(artikl.RozsirenePopisy.Popis2.Popis);
            stitek.ArtiklPopis2Poznamka(artikl.RozsirenePopisy.Popis2.Poznamka);
            stitek.ArtiklPopis3(artikl.RozsirenePopisy.Popis3.Popis);
            stitek.ArtiklPopis3Poznamka(artikl.RozsirenePopisy.Popis3.Poznamka);
            stitek.ArtiklHTMLPopis1(artikl.HTMLPopisy.HTMLPopis1.Popis);
            stitek.ArtiklHTMLPopis1Poznamka(artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis2(artikl.HTMLPopisy.HTMLPopis2.Popis);
            stitek.ArtiklHTMLPopis2Poznamka(artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis3(artikl.HTMLPopisy.HTMLPopis3.Popis);
            stitek.ArtiklHTMLPopis3Poznamka(artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
            stitek.ArtiklID(artikl.ID);
            stitek.ArtiklNazev(artikl.Nazev);
            stitek.ArtiklKod(artikl.Kod);
            // The loaded article object itself is passed to CenaArtiklu, the same call shape the
            // document cases use with their item's article.
            stitek.ArtiklCenaSDPH(this.CenaArtiklu(artikl, true));
            stitek.ArtiklCenaBezDPH(this.CenaArtiklu(artikl, false));
            // Columns that come from the quantity table in document cases get fixed values here.
            // Dates get S5Constants.MinDateTime and power and size get 1. VAT rate, evidence type,
            // weight, radiator type and the further detail are not set at all.
            stitek.ArtiklDatumPlatnosti(S5Constants.MinDateTime);
            stitek.ArtiklVykon(Decimal.One);
            stitek.ArtiklRozmer(Decimal.One);
            // Every date and time column of a single-record label gets S5Constants.MinDateTime,
            // because there is no document date to copy.
            stitek.DatumVystaveni(S5Constants.MinDateTime);
            stitek.DatumSkladovehoPohybu(S5Constants.MinDateTime);
            stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
            // Original-document fields and the variable symbol are written explicitly as empty
            // strings. The VAT, evidence, weight, radiator and further-detail columns are not
            // written at all.
            stitek.PuvodniDoklad(string.Empty);
            stitek.PuvodniDokladRadku(string.Empty);
            stitek.VariabilniSymbol(string.Empty);
            // The record itself, not an item, is handed to CommonStitekData. The as cast passes
            // null if the loaded object is not an S5Object.
            spolecnaData = new CommonStitekData(this.Zdroj, artikl as S5Object, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
            stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
            stitek.CenikNazev(spolecnaData.CenikNazev());
            stitek.CenikCasText(spolecnaData.CenikCasText());
            stitek.VarSym(spolecnaData.VarSym());
            stitek.KonstSym(spolecnaData.KonstSym());
            stitek.SpecSym(spolecnaData.SpecSym());
            stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
            stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
            stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
            stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
            // The value handed back here stays in the property after the call returns, so the next
            // ZapisStitky call passes it to its first CommonStitekData.
            this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
            stitek.Write();
            break;
        // A price list entry writes one label. Its own Nazev and Kod fill the item name and the
        // legacy code, and all other article data comes from its linked Artikl.
        case TypZdroje.CENIK:
            // The price list entry is loaded, and its linked Artikl is read on almost every line
            // below. Only the item name and the legacy code come from the entry itself.
            polozkaCeniku = new PolozkaCeniku();
            polozkaCeniku.Load(id);
            stitek = new StitekData(vystup);
            // The item-name column takes the entry's own Nazev. That name can differ from the
            // linked article's name, written to ArtiklNazev below.
            stitek.NazevPolozkyDokladu(polozkaCeniku.Nazev);
            stitek.KatalogLegacy(polozkaCeniku.Artikl.Katalog);
            stitek.ArtiklZkratka20(polozkaCeniku.Artikl.Zkratka20);
            stitek.ArtiklZkratka12(polozkaCeniku.Artikl.Zkratka12);
            // An entry with no warehouse (empty Sklad_ID) gets the quantity from MnozstviArtiklu.
            // An entry tied to a warehouse gets only that warehouse's quantity from
            // MnozstviArtikluNaSklade.
            if (polozkaCeniku.Sklad_ID == Guid.Empty) {
                stitek.Mnozstvi(this.MnozstviArtiklu(polozkaCeniku.Artikl.ID));
            } else {
                // Example: with an empty Sklad_ID the quantity is MnozstviArtiklu(Artikl.ID). For
                // an entry tied to warehouse W it is MnozstviArtikluNaSklade(Artikl.ID, W), so two
                // entries of one article can print different quantities.
                stitek.Mnozstvi(this.MnozstviArtikluNaSklade(polozkaCeniku.Artikl.ID, polozkaCeniku.Sklad_ID));
            }
            // The legacy code is the price list entry's code. ArtiklKod below still takes the
            // article's code, so the two columns can differ.
            stitek.KodLegacy(polozkaCeniku.Kod);
            stitek.ArtiklPLU(polozkaCeniku.Artikl.PLU);
            stitek.ArtiklCarovyKod(polozkaCeniku.Artikl.CarovyKod);
            stitek.ArtiklStatPuvodu(polozkaCeniku.Artikl.StatPuvodu.Nazev);
            // Both unit columns come from the linked article's main unit, as in the catalog case,
            // because this case reads no item unit.
            stitek.ArtiklHlavniJednotkaKodProTisk(polozkaCeniku.Artikl.Jednotky.HlavniJednotka.KodProTisk.Kod);
            stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozkaCeniku.Artikl).Poznamka);
            stitek.ArtiklNazevVyrobce(polozkaCeniku.Artikl.Vyrobce.Firma.Nazev);
            stitek.ArtiklJednotka(polozkaCeniku.Artikl.Jednotky.HlavniJednotka.Kod);
            stitek.ArtiklPopis1(polozkaCeniku.Artikl.RozsirenePopisy.Popis1.Popis);
            stitek.ArtiklPopis1Poznamka(polozkaCeniku.Artikl.RozsirenePopisy.Popis1.Poznamka);
            stitek.ArtiklPopis2(polozkaCeniku.Artikl.RozsirenePopisy.Popis2.Popis);
            stitek.ArtiklPopis2Poznamka(polozkaCeniku.Artikl.RozsirenePopisy.Popis2.Poznamka);
            stitek.ArtiklPopis3(polozkaCeniku.Artikl.RozsirenePopisy.Popis3.Popis);
            stitek.ArtiklHTMLPopis1(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis1.Popis);
            stitek.ArtiklHTMLPopis1Poznamka(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis2(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis2.Popis);
            stitek.ArtiklHTMLPopis2Poznamka(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis3(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis3.Popis);
            stitek.ArtiklHTMLPopis3Poznamka(polozkaCeniku.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
            // This is the third extended description's note. In this case it is written after the
            // HTML description pairs, whereas the other cases write it right after Popis3.
            stitek.ArtiklPopis3Poznamka(polozkaCeniku.Artikl.RozsirenePopisy.Popis3.Poznamka);
            // The article identifier is that of the linked article, not of the price list entry,
            // even though the entry is what CommonStitekData receives below.
            stitek.ArtiklID(polozkaCeniku.Artikl.ID);
            stitek.ArtiklNazev(polozkaCeniku.Artikl.Nazev);
            stitek.ArtiklKod(polozkaCeniku.Artikl.Kod);
            // Prices come from CenaArtiklu for the article. They do not come from the price list
            // entry that was loaded.
            stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozkaCeniku.Artikl, true));
            stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozkaCeniku.Artikl, false));
            stitek.ArtiklDatumPlatnosti(S5Constants.MinDateTime);
            stitek.ArtiklVykon(Decimal.One);
            stitek.ArtiklRozmer(Decimal.One);
            stitek.DatumVystaveni(S5Constants.MinDateTime);
            stitek.DatumSkladovehoPohybu(S5Constants.MinDateTime);
            stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
            stitek.PuvodniDoklad(string.Empty);
            stitek.PuvodniDokladRadku(string.Empty);
            stitek.VariabilniSymbol(string.Empty);
            // The price list entry, not its article, is passed on, so the common data is resolved
            // for the entry.
            spolecnaData = new CommonStitekData(this.Zdroj, polozkaCeniku as S5Object, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
            stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
            stitek.CenikNazev(spolecnaData.CenikNazev());
            stitek.CenikCasText(spolecnaData.CenikCasText());
            stitek.VarSym(spolecnaData.VarSym());
            stitek.KonstSym(spolecnaData.KonstSym());
            stitek.SpecSym(spolecnaData.SpecSym());
            stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
            stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
            stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
            stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
            this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
            stitek.Write();
            break;
        // A company writes one label with address, person and contact columns only. No article,
        // quantity or document column is set.
        case TypZdroje.ADRESA:
            // The company is loaded by id. No article, quantity, price, date or document setter
            // runs in this case, so those columns receive nothing from it.
            firma = new Firma();
            firma.Load(id);
            stitek = new StitekData(vystup);
            // The business address fills the ObchodniAdresa* columns. Its postcode is KodPsc.
            stitek.ObchodniAdresaNazev(firma.Adresy.ObchodniAdresa.Nazev);
            stitek.ObchodniAdresaUlice(firma.Adresy.ObchodniAdresa.Ulice);
            // Company addresses give the postcode as KodPsc and also a country through NazevStatu.
            // Each of the three address blocks fills its own five columns.
            stitek.ObchodniAdresaPSC(firma.Adresy.ObchodniAdresa.KodPsc);
            stitek.ObchodniAdresaMisto(firma.Adresy.ObchodniAdresa.Misto);
            stitek.ObchodniAdresaStat(firma.Adresy.ObchodniAdresa.NazevStatu);
            // The billing address fills the FakturacniAdresa* columns in the same shape.
            stitek.FakturacniAdresaNazev(firma.Adresy.FakturacniAdresa.Nazev);
            stitek.FakturacniAdresaUlice(firma.Adresy.FakturacniAdresa.Ulice);
            stitek.FakturacniAdresaPSC(firma.Adresy.FakturacniAdresa.KodPsc);
            stitek.FakturacniAdresaMisto(firma.Adresy.FakturacniAdresa.Misto);
            stitek.FakturacniAdresaStat(firma.Adresy.FakturacniAdresa.NazevStatu);
            // The Provozovna address goes into the general PoznamkaAdresa, UliceAdresa, PSCAdresa
            // and MistoAdresa columns. Its name goes into PoznamkaAdresa and its country into
            // StatPuvodu.
            stitek.PoznamkaAdresa(firma.Adresy.Provozovna.Nazev);
            stitek.UliceAdresa(firma.Adresy.Provozovna.Ulice);
            stitek.PSCAdresa(firma.Adresy.Provozovna.KodPsc);
            stitek.MistoAdresa(firma.Adresy.Provozovna.Misto);
            stitek.StatPuvodu(firma.Adresy.Provozovna.NazevStatu);
            // Identification numbers, code and note are read from the company record itself, not
            // from any of its addresses or its main person.
            stitek.AdresaICO(firma.ICO);
            stitek.AdresaDIC(firma.DIC);
            stitek.Kod(firma.Kod);
            stitek.FirmaPoznamka(firma.Poznamka);
            // Every person column comes from the company's main person. Other persons of the
            // company never appear on the label.
            stitek.OsobaOsloveni(firma.Osoby.HlavniOsoba.Osloveni);
            stitek.OsobaJmeno(firma.Osoby.HlavniOsoba.Jmeno);
            // The person's function is read through FunkceOsoby and its Name, one level deeper
            // than the other person columns, which are read directly from HlavniOsoba.
            stitek.OsobaFunkce(firma.Osoby.HlavniOsoba.FunkceOsoby.Name);
            stitek.OsobaKrestniJmeno(firma.Osoby.HlavniOsoba.KrestniJmeno);
            stitek.OsobaNazev(firma.Osoby.HlavniOsoba.Nazev);
            stitek.OsobaPoznamka(firma.Osoby.HlavniOsoba.Poznamka);
            stitek.OsobaPrijmeni(firma.Osoby.HlavniOsoba.Prijmeni);
            // SlozJmeno composes the main person's full name. The same composed name heads all
            // three contact blocks below.
            stitek.OsobaSlozeneJmeno(firma.Osoby.HlavniOsoba.SlozJmeno());
            stitek.OsobaTitulPred(firma.Osoby.HlavniOsoba.TitulPred);
            stitek.OsobaTitulZa(firma.Osoby.HlavniOsoba.TitulZa);
            // The person's own address is written separately from the company's three addresses.
            stitek.OsobaUlice(firma.Osoby.HlavniOsoba.Adresa.Ulice);
            stitek.OsobaMisto(firma.Osoby.HlavniOsoba.Adresa.Misto);
            stitek.OsobaPSC(firma.Osoby.HlavniOsoba.Adresa.KodPsc);
            stitek.OsobaStat(firma.Osoby.HlavniOsoba.Adresa.NazevStatu);
            // Each contact column joins the main person's composed name with one of the company's
            // three addresses through SlozAdresuOsoby. Street, postcode, place and country are
            // passed in that order.
            stitek.KontaktObchodniAdresa(this.SlozAdresuOsoby(firma.Osoby.HlavniOsoba.SlozJmeno(), firma.Adresy.ObchodniAdresa.Ulice, firma.Adresy.ObchodniAdresa.KodPsc, firma.Adresy.ObchodniAdresa.Misto, firma.Adresy.ObchodniAdresa.NazevStatu));
            // Example: with composed name N and a billing address of street U, postcode P, place M
            // and country S, the billing contact column receives SlozAdresuOsoby(N, U, P, M, S).
            // The business and Provozovna columns repeat the call with their own parts.
            stitek.KontaktFakturacniAdresa(this.SlozAdresuOsoby(firma.Osoby.HlavniOsoba.SlozJmeno(), firma.Adresy.FakturacniAdresa.Ulice, firma.Adresy.FakturacniAdresa.KodPsc, firma.Adresy.FakturacniAdresa.Misto, firma.Adresy.FakturacniAdresa.NazevStatu));
            // SlozJmeno runs once for OsobaSlozeneJmeno and once more for each of the three
            // contact columns, four calls in all on the same main person.
            stitek.KontaktProvozovna(this.SlozAdresuOsoby(firma.Osoby.HlavniOsoba.SlozJmeno(), firma.Adresy.Provozovna.Ulice, firma.Adresy.Provozovna.KodPsc, firma.Adresy.Provozovna.Misto, firma.Adresy.Provozovna.NazevStatu));
            // The company object is handed to CommonStitekData, so payment and price list columns
            // are resolved for the company.
            spolecnaData = new CommonStitekData(this.Zdroj, firma as S5Object, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
            stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
            stitek.CenikNazev(spolecnaData.CenikNazev());
            stitek.CenikCasText(spolecnaData.CenikCasText());
            stitek.VarSym(spolecnaData.VarSym());
            stitek.KonstSym(spolecnaData.KonstSym());
            stitek.SpecSym(spolecnaData.SpecSym());
            stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
            stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
            stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
            stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
            this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
            stitek.Write();
            break;
        // An issued delivery note supports the supplier lookup against the note's company.
        case TypZdroje.VYSTDODLIST:
            // The issued delivery note is loaded first. Its Adresa is written on every label and
            // its Firma ID is the key of the supplier lookup below.
            dodaciListVydany = new DodaciListVydany();
            dodaciListVydany.Load(id);
            // Both lookup outputs are cleared before this note's items are read. In any case only
            // a true return copies them onto a label.
            dodavatelKod = string.Empty;
            dodavatelNazev = string.Empty;
            // The loop has the same shape as the invoice cases: skip items not marked for output,
            // fill the quantity table, then write one label per table row.
            foreach (PolozkaDodacihoListuVydaneho polozka in dodaciListVydany.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        // Description pairs are copied as they are. An article with empty
                        // descriptions gives empty columns and still writes the label.
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Address columns come from the same Adresa whose company keys the lookup,
                        // so on a match the supplier-specific name and code belong to the company
                        // printed on the label.
                        stitek.AdresaNazev(dodaciListVydany.Adresa.Nazev);
                        stitek.AdresaUlice(dodaciListVydany.Adresa.Ulice);
                        stitek.AdresaPSC(dodaciListVydany.Adresa.PSC);
                        stitek.AdresaMisto(dodaciListVydany.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(dodaciListVydany.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(dodaciListVydany.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(dodaciListVydany.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(dodaciListVydany.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(dodaciListVydany.Stredisko.Kod);
                        stitek.InformaceZakazka(dodaciListVydany.Zakazka.Kod);
                        stitek.InformaceCinnost(dodaciListVydany.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(dodaciListVydany.Stredisko.Nazev);
                        stitek.NazevZakazky(dodaciListVydany.Zakazka.Nazev);
                        stitek.NazevCinnosti(dodaciListVydany.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        stitek.OdkazDokladu(dodaciListVydany.Odkaz);
                        stitek.CisloDokladu(dodaciListVydany.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)dodaciListVydany).Poznamka);
                        stitek.DatumVystaveni(dodaciListVydany.DatumVystaveni);
                        // This case sets the movement date from the note but sets no movement
                        // time.
                        stitek.DatumSkladovehoPohybu(dodaciListVydany.DatumSkladovehoPohybu);
                        // Original-document columns are written as empty strings. Issued notes
                        // take nothing from an original document.
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // The note's own VariabilniSymbol is printed directly. Received delivery
                        // notes leave this column empty.
                        stitek.VariabilniSymbol(dodaciListVydany.VariabilniSymbol);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        // On a match the supplier name and code replace the article's, and the
                        // code also goes into ArtiklKatalog.
                        if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, dodaciListVydany.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                            stitek.ArtiklNazev(dodavatelNazev);
                            stitek.ArtiklKod(dodavatelKod);
                            stitek.ArtiklKatalog(dodavatelKod);
                        }
                        // Prices come from CenaArtiklu for the article, even when the lookup has
                        // replaced name and code with supplier values. The price is never
                        // supplier-specific here.
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // An issued sales receipt follows the issued delivery note, with the supplier lookup
        // against the receipt's company.
        case TypZdroje.VYSTPRODEJKA:
            // An issued sales receipt is loaded, and its items are read as PolozkaProdejkyVydane
            // in the loop below.
            prodejkaVydana = new ProdejkaVydana();
            prodejkaVydana.Load(id);
            // The lookup outputs are cleared per receipt. Only a true return uses them.
            dodavatelKod = string.Empty;
            dodavatelNazev = string.Empty;
            foreach (PolozkaProdejkyVydane polozka in prodejkaVydana.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Address columns come from the receipt's Adresa and
                        // AdresaKoncovehoPrijemce. The same Adresa supplies the company for the
                        // lookup further down.
                        stitek.AdresaNazev(prodejkaVydana.Adresa.Nazev);
                        stitek.AdresaUlice(prodejkaVydana.Adresa.Ulice);
                        stitek.AdresaPSC(prodejkaVydana.Adresa.PSC);
                        stitek.AdresaMisto(prodejkaVydana.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(prodejkaVydana.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(prodejkaVydana.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(prodejkaVydana.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(prodejkaVydana.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(prodejkaVydana.Stredisko.Kod);
                        stitek.InformaceZakazka(prodejkaVydana.Zakazka.Kod);
                        stitek.InformaceCinnost(prodejkaVydana.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(prodejkaVydana.Stredisko.Nazev);
                        stitek.NazevZakazky(prodejkaVydana.Zakazka.Nazev);
                        stitek.NazevCinnosti(prodejkaVydana.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // The receipt uses the plain Odkaz property for its reference, like the
                        // delivery notes, not the IHrazenyDoklad view used by invoices.
                        stitek.OdkazDokladu(prodejkaVydana.Odkaz);
                        stitek.CisloDokladu(prodejkaVydana.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)prodejkaVydana).Poznamka);
                        stitek.DatumVystaveni(prodejkaVydana.DatumVystaveni);
                        // Both movement date and movement time are read from the receipt itself.
                        // Unlike the issued delivery note, this case sets the time column too.
                        stitek.DatumSkladovehoPohybu(prodejkaVydana.DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(prodejkaVydana.CasSkladovehoPohybu);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // The variable symbol is read through IVariabilniSymbol. The cast throws
                        // if the receipt type does not implement it.
                        stitek.VariabilniSymbol(((IVariabilniSymbol)prodejkaVydana).VariabilniSymbol);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        // Lookup by article and the receipt's company. A miss keeps the article's
                        // own name, code and catalog.
                        if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, prodejkaVydana.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                            stitek.ArtiklNazev(dodavatelNazev);
                            stitek.ArtiklKod(dodavatelKod);
                            stitek.ArtiklKatalog(dodavatelKod);
                        }
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A received sales receipt has no supplier lookup and no catalog column. Its variable
        // symbol is always empty.
        case TypZdroje.PRIJPRODEJKA:
            // A received sales receipt is loaded. Apart from the lookup, the catalog column and
            // the variable symbol, it fills the same per-item columns as the issued receipt.
            prodejkaPrijata = new ProdejkaPrijata();
            prodejkaPrijata.Load(id);
            foreach (PolozkaProdejkyPrijate polozka in prodejkaPrijata.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        stitek.AdresaNazev(prodejkaPrijata.Adresa.Nazev);
                        stitek.AdresaUlice(prodejkaPrijata.Adresa.Ulice);
                        stitek.AdresaPSC(prodejkaPrijata.Adresa.PSC);
                        stitek.AdresaMisto(prodejkaPrijata.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(prodejkaPrijata.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(prodejkaPrijata.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(prodejkaPrijata.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(prodejkaPrijata.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(prodejkaPrijata.Stredisko.Kod);
                        stitek.InformaceZakazka(prodejkaPrijata.Zakazka.Kod);
                        stitek.InformaceCinnost(prodejkaPrijata.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(prodejkaPrijata.Stredisko.Nazev);
                        stitek.NazevZakazky(prodejkaPrijata.Zakazka.Nazev);
                        stitek.NazevCinnosti(prodejkaPrijata.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // Reference, number and note come from the received receipt through the
                        // same properties the issued receipt reads.
                        stitek.OdkazDokladu(prodejkaPrijata.Odkaz);
                        stitek.CisloDokladu(prodejkaPrijata.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)prodejkaPrijata).Poznamka);
                        stitek.DatumVystaveni(prodejkaPrijata.DatumVystaveni);
                        // Movement date and time are read directly from the received receipt, with
                        // no interface cast.
                        stitek.DatumSkladovehoPohybu(prodejkaPrijata.DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(prodejkaPrijata.CasSkladovehoPohybu);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // Original document fields and the variable symbol are always empty for
                        // received receipts.
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A stock item writes one label. Its quantity is the current balance of that stock item,
        // not the sum of MnozstviArtiklu.
        case TypZdroje.ZASOBA:
            // The stock item is loaded. Its Artikl supplies the article columns, while the item
            // name, the legacy code and the quantity come from the stock item itself.
            zasoba = new Zasoba();
            zasoba.Load(id);
            stitek = new StitekData(vystup);
            // The item-name column takes the stock item's own Nazev. The linked article's name
            // goes to ArtiklNazev further down.
            stitek.NazevPolozkyDokladu(zasoba.Nazev);
            stitek.KatalogLegacy(zasoba.Artikl.Katalog);
            stitek.ArtiklZkratka20(zasoba.Artikl.Zkratka20);
            stitek.ArtiklZkratka12(zasoba.Artikl.Zkratka12);
            // The quantity is the balance held in AktualniStav at load time. It can be zero or
            // negative if the stock record holds such a value.
            stitek.Mnozstvi(zasoba.AktualniStav.Zustatek.Mnozstvi);
            // The legacy code is the stock item's Kod. ArtiklKod below takes the article's code.
            stitek.KodLegacy(zasoba.Kod);
            stitek.ArtiklPLU(zasoba.Artikl.PLU);
            stitek.ArtiklCarovyKod(zasoba.Artikl.CarovyKod);
            stitek.ArtiklStatPuvodu(zasoba.Artikl.StatPuvodu.Nazev);
            stitek.ArtiklHlavniJednotkaKodProTisk(zasoba.Artikl.Jednotky.HlavniJednotka.KodProTisk.Kod);
            stitek.ArtiklPoznamka(((IObjectWithPoznamka)zasoba.Artikl).Poznamka);
            stitek.ArtiklNazevVyrobce(zasoba.Artikl.Vyrobce.Firma.Nazev);
            // Both unit columns come from the linked article's main unit, since no document line
            // exists to supply a unit.
            stitek.ArtiklJednotka(zasoba.Artikl.Jednotky.HlavniJednotka.Kod);
            stitek.ArtiklPopis1(zasoba.Artikl.RozsirenePopisy.Popis1.Popis);
            stitek.ArtiklPopis1Poznamka(zasoba.Artikl.RozsirenePopisy.Popis1.Poznamka);
            stitek.ArtiklPopis2(zasoba.Artikl.RozsirenePopisy.Popis2.Popis);
            stitek.ArtiklPopis2Poznamka(zasoba.Artikl.RozsirenePopisy.Popis2.Poznamka);
            stitek.ArtiklPopis3(zasoba.Artikl.RozsirenePopisy.Popis3.Popis);
            stitek.ArtiklPopis3Poznamka(zasoba.Artikl.RozsirenePopisy.Popis3.Poznamka);
            stitek.ArtiklHTMLPopis1(zasoba.Artikl.HTMLPopisy.HTMLPopis1.Popis);
            stitek.ArtiklHTMLPopis1Poznamka(zasoba.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis2(zasoba.Artikl.HTMLPopisy.HTMLPopis2.Popis);
            stitek.ArtiklHTMLPopis2Poznamka(zasoba.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
            stitek.ArtiklHTMLPopis3(zasoba.Artikl.HTMLPopisy.HTMLPopis3.Popis);
            stitek.ArtiklHTMLPopis3Poznamka(zasoba.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
            stitek.ArtiklID(zasoba.Artikl.ID);
            stitek.ArtiklNazev(zasoba.Artikl.Nazev);
            stitek.ArtiklKod(zasoba.Artikl.Kod);
            // Prices come from the linked article, not from the stock item.
            stitek.ArtiklCenaSDPH(this.CenaArtiklu(zasoba.Artikl, true));
            stitek.ArtiklCenaBezDPH(this.CenaArtiklu(zasoba.Artikl, false));
            // Validity date, power and size get the same fixed values as in the catalog and price
            // list cases, because no quantity-table row exists to read them from.
            stitek.ArtiklDatumPlatnosti(S5Constants.MinDateTime);
            stitek.ArtiklVykon(Decimal.One);
            stitek.ArtiklRozmer(Decimal.One);
            stitek.DatumVystaveni(S5Constants.MinDateTime);
            stitek.DatumSkladovehoPohybu(S5Constants.MinDateTime);
            stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
            // Original-document fields and the variable symbol are empty strings for a stock item,
            // the same as for the other single-record cases.
            stitek.PuvodniDoklad(string.Empty);
            stitek.PuvodniDokladRadku(string.Empty);
            stitek.VariabilniSymbol(string.Empty);
            // The stock item itself is handed to CommonStitekData.
            spolecnaData = new CommonStitekData(this.Zdroj, zasoba as S5Object, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
            stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
            stitek.CenikNazev(spolecnaData.CenikNazev());
            stitek.CenikCasText(spolecnaData.CenikCasText());
            stitek.VarSym(spolecnaData.VarSym());
            stitek.KonstSym(spolecnaData.KonstSym());
            stitek.SpecSym(spolecnaData.SpecSym());
            stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
            stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
            stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
            stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
            this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
            stitek.Write();
            break;
        // One case serves both stock receipts and stock issues. TypDokladu decides below which of
        // them does the supplier lookup.
        case TypZdroje.PRIJEMKA_VYDEJKA:
            // One SkladovyDoklad type loads both receipts and issues. Only its TypDokladu, checked
            // further down, tells the two apart.
            skladovyDoklad = new SkladovyDoklad();
            skladovyDoklad.Load(id);
            // Items are PolozkaSkladovehoDokladu for both document types. Every column except the
            // catalog and the lookup result is written the same way for receipts and issues.
            foreach (PolozkaSkladovehoDokladu polozka in skladovyDoklad.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Both address blocks come from the stock document, and for a receipt the
                        // same Adresa company keys the lookup.
                        stitek.AdresaNazev(skladovyDoklad.Adresa.Nazev);
                        stitek.AdresaUlice(skladovyDoklad.Adresa.Ulice);
                        stitek.AdresaPSC(skladovyDoklad.Adresa.PSC);
                        stitek.AdresaMisto(skladovyDoklad.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(skladovyDoklad.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(skladovyDoklad.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(skladovyDoklad.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(skladovyDoklad.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(skladovyDoklad.Stredisko.Kod);
                        stitek.InformaceZakazka(skladovyDoklad.Zakazka.Kod);
                        stitek.InformaceCinnost(skladovyDoklad.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(skladovyDoklad.Stredisko.Nazev);
                        stitek.NazevZakazky(skladovyDoklad.Zakazka.Nazev);
                        stitek.NazevCinnosti(skladovyDoklad.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // Stock documents use the plain Odkaz property for the reference.
                        stitek.OdkazDokladu(skladovyDoklad.Odkaz);
                        stitek.CisloDokladu(skladovyDoklad.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)skladovyDoklad).Poznamka);
                        // Issue date, movement date and movement time are all read from the stock
                        // document.
                        stitek.DatumVystaveni(skladovyDoklad.DatumVystaveni);
                        stitek.DatumSkladovehoPohybu(skladovyDoklad.DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(skladovyDoklad.CasSkladovehoPohybu);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // Stock documents never carry a variable symbol on the label.
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // Only a receipt sets ArtiklKatalog and tries the supplier lookup against
                        // the document's company. An issue keeps the article's own name and code
                        // and leaves the catalog column unset.
                        if (skladovyDoklad.TypDokladu == TypDokladu.PRIJEMKA) {
                            stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                            // The lookup sits inside the row loop, so a receipt item split into
                            // several quantity rows repeats the same lookup once per label.
                            if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, skladovyDoklad.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                                stitek.ArtiklNazev(dodavatelNazev);
                                stitek.ArtiklKod(dodavatelKod);
                                stitek.ArtiklKatalog(dodavatelKod);
                            }
                        }
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A transfer always does the supplier lookup, using the company on the transfer's address.
        case TypZdroje.PREVODKA:
            // The transfer is loaded, and its items are read as PolozkaPrevodky in the loop below.
            prevodka = new Prevodka();
            prevodka.Load(id);
            foreach (PolozkaPrevodky polozka in prevodka.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // The main and end-recipient addresses both come from the transfer, and
                        // the main one also supplies the company for the lookup.
                        stitek.AdresaNazev(prevodka.Adresa.Nazev);
                        stitek.AdresaUlice(prevodka.Adresa.Ulice);
                        stitek.AdresaPSC(prevodka.Adresa.PSC);
                        stitek.AdresaMisto(prevodka.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(prevodka.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(prevodka.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(prevodka.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(prevodka.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(prevodka.Stredisko.Kod);
                        stitek.InformaceZakazka(prevodka.Zakazka.Kod);
                        stitek.InformaceCinnost(prevodka.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(prevodka.Stredisko.Nazev);
                        stitek.NazevZakazky(prevodka.Zakazka.Nazev);
                        stitek.NazevCinnosti(prevodka.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        stitek.OdkazDokladu(prevodka.Odkaz);
                        stitek.CisloDokladu(prevodka.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)prevodka).Poznamka);
                        stitek.DatumVystaveni(prevodka.DatumVystaveni);
                        stitek.DatumSkladovehoPohybu(prevodka.DatumSkladovehoPohybu);
                        // Movement date and time come from the transfer itself, with no interface
                        // cast.
                        stitek.CasSkladovehoPohybu(prevodka.CasSkladovehoPohybu);
                        // Original-document columns and the variable symbol are written as empty
                        // strings for transfers.
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // The article's catalog is set first so that a miss still prints it. On a
                        // match it is replaced by the supplier code.
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        // The lookup is keyed by the transfer's Adresa company, as for the other
                        // kinds that do the lookup.
                        if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, prevodka.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                            stitek.ArtiklNazev(dodavatelNazev);
                            stitek.ArtiklKod(dodavatelKod);
                            stitek.ArtiklKatalog(dodavatelKod);
                        }
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A received order has the supplier lookup and its own variable symbol. It has no stock
        // movement date of its own.
        case TypZdroje.PRIJATAOBJEDNAVKA:
            // The received order is loaded, and its items are read as PolozkaObjednavkyPrijate.
            objednavkaPrijata = new ObjednavkaPrijata();
            objednavkaPrijata.Load(id);
            foreach (PolozkaObjednavkyPrijate polozka in objednavkaPrijata.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // The order's Adresa fills the address columns, and its company is the one
                        // the supplier lookup below is made for.
                        stitek.AdresaNazev(objednavkaPrijata.Adresa.Nazev);
                        stitek.AdresaUlice(objednavkaPrijata.Adresa.Ulice);
                        stitek.AdresaPSC(objednavkaPrijata.Adresa.PSC);
                        stitek.AdresaMisto(objednavkaPrijata.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(objednavkaPrijata.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(objednavkaPrijata.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(objednavkaPrijata.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(objednavkaPrijata.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(objednavkaPrijata.Stredisko.Kod);
                        stitek.InformaceZakazka(objednavkaPrijata.Zakazka.Kod);
                        stitek.InformaceCinnost(objednavkaPrijata.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(objednavkaPrijata.Stredisko.Nazev);
                        stitek.NazevZakazky(objednavkaPrijata.Zakazka.Nazev);
                        stitek.NazevCinnosti(objednavkaPrijata.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        stitek.OdkazDokladu(objednavkaPrijata.Odkaz);
                        stitek.CisloDokladu(objednavkaPrijata.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)objednavkaPrijata).Poznamka);
                        stitek.DatumVystaveni(objednavkaPrijata.DatumVystaveni);
                        // The movement date column receives the order's issue date and the time
                        // column receives S5Constants.MinDateTime. A template therefore sees the
                        // same date in both columns for orders.
                        stitek.DatumSkladovehoPohybu(objednavkaPrijata.DatumVystaveni);
                        stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // The order's VariabilniSymbol is read directly, without an interface
                        // cast.
                        stitek.VariabilniSymbol(objednavkaPrijata.VariabilniSymbol);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        // Lookup by article and the ordering company. Only a true return changes
                        // name, code and catalog.
                        if (this.NajdiArtiklDodavatele(polozka.ObsahPolozky.Artikl.ID, objednavkaPrijata.Adresa.Firma.ID, ref dodavatelNazev, ref dodavatelKod)) {
                            stitek.ArtiklNazev(dodavatelNazev);
                            stitek.ArtiklKod(dodavatelKod);
                            stitek.ArtiklKatalog(dodavatelKod);
                        }
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // An issued order prints the article's catalog but does no supplier lookup, so name, code
        // and catalog are always the article's own.
        case TypZdroje.VYSTAVENAOBJEDNAVKA:
            // The issued order is loaded, and its items are read as PolozkaObjednavkyVydane.
            objednavkaVydana = new ObjednavkaVydana();
            objednavkaVydana.Load(id);
            foreach (PolozkaObjednavkyVydane polozka in objednavkaVydana.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Both address blocks come from the issued order. Its company is not used
                        // for any lookup in this case.
                        stitek.AdresaNazev(objednavkaVydana.Adresa.Nazev);
                        stitek.AdresaUlice(objednavkaVydana.Adresa.Ulice);
                        stitek.AdresaPSC(objednavkaVydana.Adresa.PSC);
                        stitek.AdresaMisto(objednavkaVydana.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(objednavkaVydana.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(objednavkaVydana.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(objednavkaVydana.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(objednavkaVydana.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(objednavkaVydana.Stredisko.Kod);
                        stitek.InformaceZakazka(objednavkaVydana.Zakazka.Kod);
                        stitek.InformaceCinnost(objednavkaVydana.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(objednavkaVydana.Stredisko.Nazev);
                        stitek.NazevZakazky(objednavkaVydana.Zakazka.Nazev);
                        stitek.NazevCinnosti(objednavkaVydana.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        stitek.OdkazDokladu(objednavkaVydana.Odkaz);
                        stitek.CisloDokladu(objednavkaVydana.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)objednavkaVydana).Poznamka);
                        stitek.DatumVystaveni(objednavkaVydana.DatumVystaveni);
                        // As for received orders, the movement date takes the issue date and the
                        // time is S5Constants.MinDateTime.
                        stitek.DatumSkladovehoPohybu(objednavkaVydana.DatumVystaveni);
                        stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // The variable symbol is always empty for issued orders, unlike received
                        // ones.
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // A production document fills the end-recipient columns from its own Adresa. It has no
        // supplier lookup and no catalog column.
        case TypZdroje.VYROBKA:
            // The cast to IS5ObjectConstructorParameters fixes which constructor overload the null
            // argument binds to.
            vyrobka = new Vyrobka((IS5ObjectConstructorParameters)null);
            // Load fills the object built with the null argument. From here on the production
            // document is read like the other loaded documents.
            vyrobka.Load(id);
            // Items are PolozkaVyrobky, and each visible one gets one label per row of its
            // quantity table.
            foreach (PolozkaVyrobky polozka in vyrobka.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        stitek.AdresaNazev(vyrobka.Adresa.Nazev);
                        stitek.AdresaUlice(vyrobka.Adresa.Ulice);
                        stitek.AdresaPSC(vyrobka.Adresa.PSC);
                        stitek.AdresaMisto(vyrobka.Adresa.Misto);
                        // The end-recipient columns repeat the document's main address field by
                        // field. They are not read from AdresaKoncovehoPrijemce.
                        stitek.AdresaKoncovehoPrijemceNazev(vyrobka.Adresa.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(vyrobka.Adresa.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(vyrobka.Adresa.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(vyrobka.Adresa.Misto);
                        stitek.InformaceStredisko(vyrobka.Stredisko.Kod);
                        stitek.InformaceZakazka(vyrobka.Zakazka.Kod);
                        stitek.InformaceCinnost(vyrobka.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(vyrobka.Stredisko.Nazev);
                        stitek.NazevZakazky(vyrobka.Zakazka.Nazev);
                        stitek.NazevCinnosti(vyrobka.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        // Reference, number, issue date, movement date and movement time come
                        // straight from the production document. Only the note needs the
                        // IObjectWithPoznamka cast.
                        stitek.OdkazDokladu(vyrobka.Odkaz);
                        stitek.CisloDokladu(vyrobka.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)vyrobka).Poznamka);
                        stitek.DatumVystaveni(vyrobka.DatumVystaveni);
                        stitek.DatumSkladovehoPohybu(vyrobka.DatumSkladovehoPohybu);
                        stitek.CasSkladovehoPohybu(vyrobka.CasSkladovehoPohybu);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        // Production documents never carry a variable symbol or an original
                        // document on the label.
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        // An issued inquiry behaves like an issued order. It prints the article's catalog, does no
        // supplier lookup and has an empty variable symbol.
        case TypZdroje.VYSTAVENAPOPTAVKA:
            // The issued inquiry is loaded, and its items are read as PolozkaPoptavkyVydane.
            poptavkaVydana = new PoptavkaVydana();
            poptavkaVydana.Load(id);
            foreach (PolozkaPoptavkyVydane polozka in poptavkaVydana.Polozky) {
                if (polozka.ObsahPolozky.Vazba.ZobrazovatNaVystupu) {
                    this.NaplnTabulkuMnozstvi(polozka.ObsahPolozky, polozka.Mnozstvi);
                    foreach (DataRow radek in this.tabulkaMnozstvi.Rows) {
                        stitek = new StitekData(vystup);
                        stitek.CisloRadkuDokladu(polozka.Poradi);
                        stitek.CisloRadkuGlobalne(this.poradiGlobalne.GetCurrentGlobalPoradi(polozka.Poradi));
                        stitek.NazevPolozkyDokladu(polozka.Nazev);
                        stitek.KatalogLegacy(polozka.Katalog);
                        stitek.ArtiklZkratka20(polozka.ObsahPolozky.Artikl.Zkratka20);
                        stitek.ArtiklZkratka12(polozka.ObsahPolozky.Artikl.Zkratka12);
                        stitek.Mnozstvi((decimal)radek[0]);
                        stitek.KodLegacy(polozka.ObsahPolozky.Artikl.Kod);
                        stitek.ArtiklPLU(polozka.ObsahPolozky.Artikl.PLU);
                        stitek.ArtiklCarovyKod(polozka.ObsahPolozky.Artikl.CarovyKod);
                        stitek.ArtiklStatPuvodu(polozka.ObsahPolozky.Artikl.StatPuvodu.Nazev);
                        stitek.ArtiklHlavniJednotkaKodProTisk(polozka.ObsahPolozky.Jednotka.KodProTisk.Kod);
                        stitek.ArtiklPoznamka(((IObjectWithPoznamka)polozka.ObsahPolozky.Artikl).Poznamka);
                        stitek.ArtiklNazevVyrobce(polozka.ObsahPolozky.Artikl.Vyrobce.Firma.Nazev);
                        stitek.ArtiklJednotka(((PolozkaDokladu)polozka).Jednotka);
                        stitek.ArtiklPopis1(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Popis);
                        stitek.ArtiklPopis1Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis1.Poznamka);
                        stitek.ArtiklPopis2(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Popis);
                        stitek.ArtiklPopis2Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis2.Poznamka);
                        stitek.ArtiklPopis3(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Popis);
                        stitek.ArtiklPopis3Poznamka(polozka.ObsahPolozky.Artikl.RozsirenePopisy.Popis3.Poznamka);
                        stitek.ArtiklHTMLPopis1(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.Popis);
                        stitek.ArtiklHTMLPopis1Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis1.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis2(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.Popis);
                        stitek.ArtiklHTMLPopis2Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis2.PoznamkaPlaintext);
                        stitek.ArtiklHTMLPopis3(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.Popis);
                        stitek.ArtiklHTMLPopis3Poznamka(polozka.ObsahPolozky.Artikl.HTMLPopisy.HTMLPopis3.PoznamkaPlaintext);
                        stitek.ArtiklID(polozka.ObsahPolozky.Artikl.ID);
                        // Both address blocks come from the inquiry, and they are identical on
                        // every label it produces.
                        stitek.AdresaNazev(poptavkaVydana.Adresa.Nazev);
                        stitek.AdresaUlice(poptavkaVydana.Adresa.Ulice);
                        stitek.AdresaPSC(poptavkaVydana.Adresa.PSC);
                        stitek.AdresaMisto(poptavkaVydana.Adresa.Misto);
                        stitek.AdresaKoncovehoPrijemceNazev(poptavkaVydana.AdresaKoncovehoPrijemce.Nazev);
                        stitek.AdresaKoncovehoPrijemceUlice(poptavkaVydana.AdresaKoncovehoPrijemce.Ulice);
                        stitek.AdresaKoncovehoPrijemcePSC(poptavkaVydana.AdresaKoncovehoPrijemce.PSC);
                        stitek.AdresaKoncovehoPrijemceMisto(poptavkaVydana.AdresaKoncovehoPrijemce.Misto);
                        stitek.InformaceStredisko(poptavkaVydana.Stredisko.Kod);
                        stitek.InformaceZakazka(poptavkaVydana.Zakazka.Kod);
                        stitek.InformaceCinnost(poptavkaVydana.Cinnost.Kod);
                        stitek.InformaceStrediskoPolozky(polozka.Stredisko.Kod);
                        stitek.InformaceZakazkaPolozky(polozka.Zakazka.Kod);
                        stitek.InformaceCinnostPolozky(polozka.Cinnost.Kod);
                        stitek.NazevStrediska(poptavkaVydana.Stredisko.Nazev);
                        stitek.NazevZakazky(poptavkaVydana.Zakazka.Nazev);
                        stitek.NazevCinnosti(poptavkaVydana.Cinnost.Nazev);
                        stitek.NazevStrediskaPolozky(polozka.Stredisko.Nazev);
                        stitek.NazevZakazkyPolozky(polozka.Zakazka.Nazev);
                        stitek.NazevCinnostiPolozky(polozka.Cinnost.Nazev);
                        stitek.OdkazDokladu(poptavkaVydana.Odkaz);
                        stitek.CisloDokladu(poptavkaVydana.CisloDokladu);
                        stitek.Poznamka(polozka.Poznamka);
                        stitek.PoznamkaDokladu(((IObjectWithPoznamka)poptavkaVydana).Poznamka);
                        stitek.DatumVystaveni(poptavkaVydana.DatumVystaveni);
                        // The movement date takes the inquiry's issue date and the time takes
                        // S5Constants.MinDateTime, as for orders.
                        stitek.DatumSkladovehoPohybu(poptavkaVydana.DatumVystaveni);
                        stitek.CasSkladovehoPohybu(S5Constants.MinDateTime);
                        stitek.PuvodniDoklad(string.Empty);
                        stitek.PuvodniDokladRadku(string.Empty);
                        stitek.VariabilniSymbol(string.Empty);
                        stitek.ArtiklNazev(polozka.ObsahPolozky.Artikl.Nazev);
                        stitek.ArtiklKod(polozka.ObsahPolozky.Artikl.Kod);
                        // Only the article's own catalog is printed, with no supplier override
                        // afterwards.
                        stitek.ArtiklKatalog(polozka.ObsahPolozky.Artikl.Katalog);
                        stitek.ArtiklCenaSDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, true));
                        stitek.ArtiklCenaBezDPH(this.CenaArtiklu(polozka.ObsahPolozky.Artikl, false));
                        stitek.ArtiklSazbaDPH(radek[41].ToString());
                        stitek.ArtiklSayDatasem(radek[42].ToString());
                        stitek.ArtiklDatumPlatnosti((DateTime)radek[43]);
                        stitek.ArtiklTypEvidence((int)polozka.ObsahPolozky.Artikl.TypEvidence);
                        stitek.ArtiklTypEvidencePopis(radek[49].ToString());
                        stitek.ArtiklHmotnost(radek[51].ToString());
                        stitek.ArtiklVykon((decimal)radek[76]);
                        stitek.ArtiklTypRadiatoru(radek[77].ToString());
                        stitek.ArtiklDalsiUdaj(radek[78].ToString());
                        stitek.ArtiklRozmer((decimal)radek[80]);
                        spolecnaData = new CommonStitekData(this.Zdroj, polozka, this.ProgramSet, this.ExtendedUserColumnsPath, this.ProgramTempPath, this.ImageTempFilesString);
                        stitek.ZpusobPlatbyNazev(spolecnaData.ZpusobPlatbyNazev());
                        stitek.CenikNazev(spolecnaData.CenikNazev());
                        stitek.CenikCasText(spolecnaData.CenikCasText());
                        stitek.VarSym(spolecnaData.VarSym());
                        stitek.KonstSym(spolecnaData.KonstSym());
                        stitek.SpecSym(spolecnaData.SpecSym());
                        stitek.PlatbaCislo(spolecnaData.PlatbaCislo());
                        stitek.PlatbaKod1(spolecnaData.PlatbaKod1());
                        stitek.PlatbaKod2(spolecnaData.PlatbaKod2());
                        stitek.PlatbaPrikaz(spolecnaData.PlatbaPrikaz());
                        this.ImageTempFilesString = spolecnaData.ImageTempFilesString();
                        stitek.Write();
                    }
                }
            }
            break;
        }
        // The return value carries no count or status. Callers cannot tell from it whether any row
        // was written.
        return 0;
    }
}
