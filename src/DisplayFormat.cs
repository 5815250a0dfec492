//  CLASSIFICATION: UNCLASSIFIED

namespace IoConfigurationUtil
{
    /// <summary>
    /// How a number is shown in the editors, the trees and the report. Each record keeps one of
    /// these per editable number (the *DF fields); the stored value itself is the same either way.
    /// </summary>
    public enum DisplayFormat
    {
        Decimal = 0,
        Hex = 1
    }
} //namespace
