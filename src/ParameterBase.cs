/*
 * Contract for a bit depth, table and region parameter source; RegionData holds one.
 */
using ChromatixCommon;

namespace GTM
{
    public interface ParameterBase
    {
        int GetBpp();
        Parameter GetTable();
        Parameter GetRegionParameter();
    }
}
