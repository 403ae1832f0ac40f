namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Kind of records labels are written from.
/// The first 16 values are kinds ZapisStitky tells apart; module dialogs read GrFormat and Objednavky.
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
