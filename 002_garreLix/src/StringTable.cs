// Hidden strings: the code's own strings stand behind these numbers and are decoded by nothing.
// Each method gives the decimal text of the number it is given, so different hidden strings stay
// different and equal ones equal.

public static class StringTable
{
    public static string elf(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string Get(int id) { return elf(id); }
    public static string Load(int id) { return elf(id); }
    public static string GetResource(int id) { return elf(id); }
}

public static class _app
{
    public static string sa(int id) { return StringTable.elf(id); }
}

namespace garreLix
{
    public static class ai
    {
        public static string dv(int id) { return StringTable.elf(id); }
    }
}
