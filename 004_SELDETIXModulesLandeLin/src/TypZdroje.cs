namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Druh záznamů, ze kterých se píší štítky. SourceKind je totéž pod druhým jménem (alias v projektu).
/// Prvních 16 hodnot jsou druhy, které rozlišuje ZapisStitky; GrFormat a Objednavky čtou dialogy modulu.
/// </summary>
public enum TypZdroje {
    VYSTFAKTURA,
    PRIJFAKTURA,
    PRIJDODLIST,
    KATALOG,
    CENIK,
    ADRESA,
    VYSTDODLIST,
    VYSTPRODEJKA,
    PRIJPRODEJKA,
    ZASOBA,
    PRIJEMKA_VYDEJKA,
    PREVODKA,
    PRIJATAOBJEDNAVKA,
    VYSTAVENAOBJEDNAVKA,
    VYROBKA,
    VYSTAVENAPOPTAVKA,
    GrFormat,
    Objednavky,
}
