/*
 * Records one registry key type per instance; only a constructor sets it, and it never changes
 * afterwards.
 */
using Ixrorio.Licensing;

public sealed class LicenseRegistryKey
{
    private readonly RegistryKeyType keyType;

    // Methods
    public LicenseRegistryKey()
    {
        this.keyType = RegistryKeyType.LOCAL_MACHINE_SOFTWARE;
    }

    public LicenseRegistryKey(RegistryKeyType RKT)
    {
        // The value is stored as given, without any check.
        this.keyType = RKT;
    }
}
