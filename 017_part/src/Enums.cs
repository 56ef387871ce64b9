/// <summary>
/// Declares shared enumerations: animation flag values, a next-step kind, and two lookups in which
/// many alternative names are aliases for one member, so parsing any alias by name yields that
/// member's value.
/// </summary>
public enum AW
{
    /// <summary>
    /// Each AW value is a distinct power of two, so several can be combined with bitwise OR into
    /// one flag set.
    /// </summary>
    AW_CENTER = 16,
    AW_SLIDE = 262144,
    AW_BLEND = 524288,
    AW_HIDE = 65536,
    AW_ACTIVATE = 131072,
    AW_HOR_POSITIVE = 1,
    AW_HOR_NEGATIVE = 2,
    AW_VER_POSITIVE = 4,
    AW_VER_NEGATIVE = 8,
}

public enum EffentNextType
{
    None = 0,
    WhenHaveContine = 1,
    WhenNoHaveContine = 2,
    ExcuteEffectRows = 3,
    SolicitationEvent = 4,
}

public enum KeyType
{
    Other = 0,
    /// <summary>
    /// Because every alias below equals Main, turning the value back into text may give any of
    /// these names rather than Main.
    /// </summary>
    Main = 1,
    // 主键列的其他写法
    主键 = Main, Key = Main, Primary = Main, PrimaryKey = Main, Master = Main, Bill = Main, Must = Main, 必填 = Main,
    Such = Main, Number = Main, Always = Main, True = Main, Yes = Main, YesSel = Main, Won = Main, System = Main,
    GroupSum = Main, SpAll = Main, D = Main, 调用商品简码 = Main, None = Main, Text = Main,
}

public enum Met
{
    Sum = 0,
    Count = 1,
    Avg = 2,
    Text = 3,
    SumD = 4,
    SumI = 5,
    /// <summary>
    /// 合计行不计算
    /// </summary>
    None = 6,
    // 同一含义的其他写法
    求和 = Sum, 合计 = Sum, HJ = Sum, HeJi = Sum, 自动 = Sum, sum = Sum, Jsum = Sum, ZeroHj = Sum, Yu = Sum,
    计数 = Count, count = Count, CountRecord = Count, TjCount = Count, recount = Count, RNum = Count, Count2 = Count,
    CountDistinct = Count, Dist = Count, Number = Count, TJMendian = Count,
    avg = Avg,
    Zj = Text, ZJ = Text, Str = Text, 空值 = Text, 暂无 = Text, Sort = Text, total = Text,
    /// <summary>
    /// Max, Same and the merged-row name all share None's value, so those columns get no
    /// summary-row result.
    /// </summary>
    Max = None, max = None, Same = None, 合并行_同栏内容相同 = None,
}
