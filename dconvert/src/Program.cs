/// <summary>
/// Startet dconvert.
/// </summary>
internal static class Program
{
    [System.STAThread]
    private static void Main()
    {
        System.Windows.Forms.Application.Run(new UpdateForm());
    }
}
