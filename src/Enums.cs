namespace Elnotra.Flange
{
    /// <summary>
    /// 规格单位
    /// </summary>
    public enum eSizeUnit
    {
        NPS,
        DN,
    }

    /// <summary>
    /// 法兰的固定方式
    /// </summary>
    public enum eFixPosi
    {
        Null,
        Top,
        Side,
        End,
    }

    /// <summary>
    /// 密封面型式; the value is the suffix of the GB9113_2010_N resources and part of the cache key.
    /// </summary>
    public enum eFaceTypeCN
    {
        平面,
        突面,
        凹凸面,
        楔槽面,
        环连接面,
        O形圈面,
    }
}
