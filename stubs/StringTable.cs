// Stand-in for the program's hidden string table, whose data is not part of this source.
// Get answers the id itself as text, so the code runs and shows which hidden string stands where.
// Nothing is decoded here.
using System;

internal static class StringTable
{
    internal static String Get(Int32 id)
    {
        return id.ToString();
    }
}
