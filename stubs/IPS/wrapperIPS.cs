// Stand-in for the IPS scripting host's wrapper, written for this project: there is no IPS here.
// A script's answer is the text after its last "return", so the values that the Model substitutes
// into the script come back to it, e.g. `return {"Mass": 12.5}` answers {"Mass": 12.5}.
using System;

public class wrapperIPS
{
    public static void init_IPS()
    {
    }

    public static string excecute_IPS(string script)
    {
        int at = script.LastIndexOf("return", StringComparison.Ordinal);
        return at < 0 ? "" : script.Substring(at + "return".Length).Trim();
    }

    public static void free_IPS()
    {
    }
}
