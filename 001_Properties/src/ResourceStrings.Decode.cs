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

    /// <summary>
    /// Derselbe Zugriff wie Lookup unter dem Namen, den PrintCard verwendet.
    /// </summary>
    internal static string fm(int id)
    {
        return Lookup(id);
    }
}
