/// <summary>
/// Liefert die in der Assembly abgelegten Zeichenketten.
/// </summary>
internal static partial class ResourceStrings
{
    /// <summary> Bereits gelesene Zeichenketten. </summary>
    private static System.Collections.Concurrent.ConcurrentDictionary<int, string> cache =
        new System.Collections.Concurrent.ConcurrentDictionary<int, string>();

    /// <summary>
    /// Zeichenkette zu einer Kennung bereitstellen.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string Lookup(int id)
    {
        string value;
        // Cached strings return at once; otherwise Decode produces them. The concurrent dictionary
        // lets several threads look up without a lock.
        if (cache.TryGetValue(id, out value)) {
            return value;
        }
        return Decode(id, true);
    }
}
