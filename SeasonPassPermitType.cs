/// <summary>
/// 通行证类型, the Type of Client2GameServer_ReqBuySeasonPassPermitVIP.
/// </summary>
public enum SeasonPassPermitType
{
    /// <summary>
    /// 侠客令, priced by kPrices_NormalVIP.
    /// </summary>
    Ordinary = 1,
    /// <summary>
    /// 豪侠令 典藏版, priced by kPrices_SupperVIP.
    /// </summary>
    Supper = 2,
}
