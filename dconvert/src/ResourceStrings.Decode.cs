/// <summary>
/// Liefert die in der Assembly abgelegten Zeichenketten.
/// </summary>
internal static partial class ResourceStrings
{
    /// <summary>
    /// Die Zeichenketten bleiben verborgen: der Wert ist der invariante Text der Kennung selbst.
    /// </summary>
    private static string Decode(int id, bool store)
    {
        string value = id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (store) {
            cache.TryAdd(id, value);
        }
        return value;
    }
}
