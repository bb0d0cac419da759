// Stand-in for the localization plug-in: one language, so a term is its own text.
public static class ScriptLocalization
{
    public static string Get(string term)
    {
        return term;
    }
}
