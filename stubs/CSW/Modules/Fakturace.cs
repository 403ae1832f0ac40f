// Stand-in for the host accounting program's API: issued and received invoices. Only the members
// that the module calls.
namespace CSW.Modules.Fakturace {
    using CSW.Modules.EconomicBase;
    using CSW.Modules.Fakturace.Interfaces;
    using CSW.Modules.Obchod.Interfaces;
    using CSW.Modules.Saldo.Interfaces;

    public class Faktura<TPolozka> : Doklad<TPolozka>, IFaktura, IHrazenyDoklad, ISaldokontniDoklad where TPolozka : PolozkaFaktury {
        public string OdkazNaDoklad { get; set; } = string.Empty;
        public string PuvodniDoklad { get; set; } = string.Empty;
    }

    public class FakturaVydana : Faktura<PolozkaFakturyVydane>, IFakturaVydana {
        public bool Dobropis { get; set; }
    }
    public class FakturaPrijata : Faktura<PolozkaFakturyPrijate>, IFakturaPrijata { }

    public class PolozkaFaktury : PolozkaDokladu {
        public string PuvodniDoklad { get; set; } = string.Empty;
    }

    public class PolozkaFakturyVydane : PolozkaFaktury { }
    public class PolozkaFakturyPrijate : PolozkaFaktury { }
}

namespace CSW.Modules.Fakturace.Interfaces {
    using System;
    using CSW.Modules.EconomicBase.Interfaces;

    public interface IFaktura {
        DateTime DatumSkladovehoPohybu { get; }
        DateTime CasSkladovehoPohybu { get; }
        string PuvodniDoklad { get; }
    }

    public interface IFakturaVydana : IDoklad { }
    public interface IFakturaPrijata : IDoklad { }
}

namespace CSW.Modules.Obchod.Interfaces {
    public interface IHrazenyDoklad {
        string OdkazNaDoklad { get; }
    }
}

namespace CSW.Modules.Saldo.Interfaces {
    public interface ISaldokontniDoklad {
        string VariabilniSymbol { get; }
    }
}
