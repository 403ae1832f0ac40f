// Stand-in for the host accounting program's API: delivery notes, sales receipts, stock
// receipts/issues, transfers and production documents. Only the members that the module calls.
namespace CSW.Modules.SkladoveDoklady {
    using CSW.CSWSystem;
    using CSW.CSWSystem.Shared.Interfaces;
    using CSW.Modules.EconomicBase;
    using CSW.Modules.SkladoveDoklady.Interfaces;

    public enum TypDokladu { PRIJEMKA, VYDEJKA }

    public class DodaciListPrijaty : Doklad<PolozkaDodacihoListuPrijateho>, IDodaciListPrijaty { }
    public class DodaciListVydany : Doklad<PolozkaDodacihoListuVydaneho>, IDodaciListVydany { }
    public class ProdejkaVydana : Doklad<PolozkaProdejkyVydane>, IProdejkaVydana, IVariabilniSymbol { }
    public class ProdejkaPrijata : Doklad<PolozkaProdejkyPrijate>, IProdejkaPrijata { }
    public class Prevodka : Doklad<PolozkaPrevodky>, IPrevodka { }

    public class SkladovyDoklad : Doklad<PolozkaSkladovehoDokladu>, ISkladovyDoklad {
        public TypDokladu TypDokladu { get; set; }
    }

    public class Vyrobka : Doklad<PolozkaVyrobky>, IVyrobka {
        public Vyrobka() { }
        public Vyrobka(IS5ObjectConstructorParameters parametry) : base(parametry) { }
    }

    public class PolozkaDodacihoListuPrijateho : PolozkaDokladu { }
    public class PolozkaDodacihoListuVydaneho : PolozkaDokladu { }
    public class PolozkaProdejkyVydane : PolozkaDokladu { }
    public class PolozkaProdejkyPrijate : PolozkaDokladu { }
    public class PolozkaSkladovehoDokladu : PolozkaDokladu { }
    public class PolozkaPrevodky : PolozkaDokladu { }
    public class PolozkaVyrobky : PolozkaDokladu { }
}

namespace CSW.Modules.SkladoveDoklady.Interfaces {
    using CSW.Modules.EconomicBase.Interfaces;

    public interface IDodaciListPrijaty : IDoklad { }
    public interface IDodaciListVydany : IDoklad { }
    public interface IProdejkaVydana : IDoklad { }
    public interface IProdejkaPrijata : IDoklad { }
    public interface IPrevodka : IDoklad { }
    public interface IVyrobka : IDoklad { }

    public interface ISkladovyDoklad : IDoklad {
        CSW.Modules.SkladoveDoklady.TypDokladu TypDokladu { get; }
    }
}
