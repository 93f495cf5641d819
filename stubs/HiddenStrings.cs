/*
 * Stand-in for the obfuscator's hidden-string helpers (f.aj, ResourceStrings.gc, c.ad). The strings
 * they hide are not recovered: each returns the number it is given, as text, and nothing else.
 */

public static class f
{
	public static string aj(int id)
	{
		return id.ToString();
	}
}

public static class c
{
	public static string ad(int id)
	{
		return id.ToString();
	}
}

public static class ResourceStrings
{
	public static string gc(int id)
	{
		return id.ToString();
	}
}
