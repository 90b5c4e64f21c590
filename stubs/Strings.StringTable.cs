// Stand-in for the hidden-string store Strings.StringTable (PerkDb), which is not part of the sources.
// The real texts stay hidden: each method returns its own name as a placeholder, except where
// its callers need a value of another shape (NOTES.md decision 1): those say which callers.
namespace PerkDb.Strings
{
    internal static class StringTable
    {
        internal static string GetString0() { return ""; } // the "nothing" value that sort keys and quote handling start from (Perk_Sort, Util)
        internal static string GetString14() { return "GetString14"; }
        internal static string GetString23() { return "GetString23"; }
        internal static string GetString32() { return "0"; } // one digit of the row-number format that ends every sort key (Perk_Sort.Sortit)
        internal static string GetString47() { return "GetString47"; }
        internal static string GetString109() { return "GetString109"; }
        internal static string GetString110() { return "GetString110"; }
        internal static string GetString111() { return "GetString111"; }
        internal static string GetString123() { return "GetString123"; }
        internal static string GetString124() { return "GetString124"; }
        internal static string GetString125() { return "GetString125"; }
        internal static string GetString126() { return "GetString126"; }
        internal static string GetString127() { return "GetString127"; }
        internal static string GetString128() { return "GetString128"; }
        internal static string GetString129() { return "GetString129"; }
        internal static string GetString130() { return "GetString130"; }
        internal static string GetString131() { return "GetString131"; }
        internal static string GetString132() { return "GetString132"; }
        internal static string GetString133() { return "GetString133"; }
        internal static string GetString134() { return "GetString134"; }
        internal static string GetString135() { return "GetString135"; }
        internal static string GetString136() { return "GetString136"; }
        internal static string GetString137() { return "GetString137"; }
        internal static string GetString138() { return "GetString138"; }
        internal static string GetString139() { return "GetString139"; }
        internal static string GetString140() { return "GetString140"; }
        internal static string GetString141() { return "GetString141"; }
        internal static string GetString142() { return "GetString142"; }
    }
}
