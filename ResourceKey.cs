/*
 * Parses a '#'-separated key string into a base name, a locale and, when there are exactly four
 * parts, a variant and a revision. A non-empty revision is appended as "#revision" to the names it
 * returns.
 */
using DesignByContract;

sealed class ResourceKey
    {
    private string revision = string.Empty;
    public readonly string BaseName;
    public readonly string Locale;

    public readonly string Variant;


    public ResourceKey(string ontologyString)
        {
        DBC.RequireNonEmpty(ontologyString);
        DBC.Require(ontologyString.Contains(":"));

        string[] split = ontologyString.Split('#');
        BaseName = split[0];
        Locale = split[1];

        // For example, "a:b#en#x#3" gives BaseName "a:b", Locale "en", Variant "x" and revision
        // "3". Any other part count leaves Variant null and revision empty.
        if (split.Length == 4)
            {
            Variant = split[2];
            this.revision = split[3];
            }
        }

    /// <summary>
    /// returns the full name (name#revisionNumber)
    /// </summary>
    public string GetFullName()
        {
        return BaseName + this.GetSuffix();
        }

    /// <summary>
    /// returns the full version (version#revisionNumber)
    /// </summary>
    public string GetLocalizedName()
        {
        return Locale + this.GetSuffix();
        }

    public string GetSuffix()
        {
        string revisionSuffix = string.Empty;
        // With no revision the suffix is empty, so GetFullName returns BaseName unchanged.
        if (this.revision != string.Empty)
            {
            revisionSuffix = "#" + this.revision;
            }

        return revisionSuffix;
        }
    }
