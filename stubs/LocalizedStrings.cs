// Stand-in for the class through which the code reads its own hidden strings. It holds no text and
// no table, and decodes nothing: every id gives string.Empty, so the strings stay hidden.
namespace PRyNfW6mjuaTGj2S0j
{
    internal static class LocalizedStrings
    {
        internal static string x18ZyIKtY(int id) { return string.Empty; }
    }
}
