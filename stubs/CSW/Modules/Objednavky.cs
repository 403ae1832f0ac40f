// Stand-in for the host accounting program's API: received and issued orders, issued inquiries.
// Only the members that the module calls.
namespace CSW.Modules.Objednavky {
    using CSW.Modules.EconomicBase;
    using CSW.Modules.Objednavky.Interfaces;

    public class ObjednavkaPrijata : Doklad<PolozkaObjednavkyPrijate>, IObjednavkaPrijata { }
    public class ObjednavkaVydana : Doklad<PolozkaObjednavkyVydane>, IObjednavkaVydana { }
    public class PoptavkaVydana : Doklad<PolozkaPoptavkyVydane>, IPoptavkaVydana { }

    public class PolozkaObjednavkyPrijate : PolozkaDokladu { }
    public class PolozkaObjednavkyVydane : PolozkaDokladu { }
    public class PolozkaPoptavkyVydane : PolozkaDokladu { }
}

namespace CSW.Modules.Objednavky.Interfaces {
    using CSW.Modules.EconomicBase.Interfaces;

    public interface IObjednavkaPrijata : IDoklad { }
    public interface IObjednavkaVydana : IDoklad { }
    public interface IPoptavkaVydana : IDoklad { }
}
