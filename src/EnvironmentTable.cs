/// <summary>
/// Holds a single static dictionary mapping string keys to integers, shared by all callers.
/// </summary>
internal class EnvironmentTable  {
    internal static System.Collections.Generic.Dictionary<string, int> Entries;
}
