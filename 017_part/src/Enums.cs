public enum AW
{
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
    Main = 1,
}

public enum Met
{
    Sum = 0,
    Count = 1,
    Avg = 2,
    Text = 3,
    SumD = 4,
    SumI = 5,
}
