// Stand-in for the PreciseLocale plugin: the device region from the setting "Locale.Region", else from the current culture.
using System.Globalization;
using UnityEngine;

public class PreciseLocale
{
    // Null when neither gives a region (the invariant culture).
    public static string GetRegion()
    {
        string region = EngineHost.Setting("Locale.Region", null);
        if (!string.IsNullOrEmpty(region))
            return region;
        CultureInfo culture = CultureInfo.CurrentCulture;
        if (culture.IsNeutralCulture || culture.Name.Length == 0)
            return null;
        return new RegionInfo(culture.Name).TwoLetterISORegionName;
    }
}
