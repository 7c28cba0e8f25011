namespace LanbeVio
{
    /// <summary>
    /// Gets true only when the rewarded video was watched to the end.
    /// </summary>
    public delegate void OnResultAd(bool bResult);
}
