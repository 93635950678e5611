/// <summary>
/// Where TsAdsManager puts the banner: Top, else at the bottom.
/// </summary>
public enum AMPosition
{
    Default,
    Top
}
