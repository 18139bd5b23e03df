/*
 * Declares three enumerations: level kinds, status-bar handling and click-error reasons.
 */
namespace ChartboostSDK {
    /// <summary>
    /// Numbering starts at 1 here, so CURRENT_AREA is 2 and OTHER_NONSEQUENTIAL is 5.
    /// </summary>
    public enum CBLevelType { HIGHEST_LEVEL_REACHED = 1, CURRENT_AREA, CHARACTER_LEVEL, OTHER_SEQUENTIAL, OTHER_NONSEQUENTIAL };
    public enum CBStatusBarBehavior { Ignore = 0, RespectButtons, Respect };
    public enum CBClickError { UriInvalid = 0, UriUnrecognized, AgeGateFailure, Internal };
}
