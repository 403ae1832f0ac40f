// Stand-in for the host program's application object (S5Application): the running instance with
// the signed-in user's rights and the open agenda. A run sets the values it needs.
namespace CSW.CSWSystem;

public class S5Application
{
    public static S5Application Instance { get; set; } = new S5Application();

    public UserInfo User { get; } = new UserInfo();

    public AgendaInfo ActualAgenda { get; } = new AgendaInfo();

    public class UserInfo
    {
        public bool FullAccess { get; set; } = true;
    }

    public class AgendaInfo
    {
        public string CatalogName { get; set; } = string.Empty;
    }
}
