using System;

/// <summary>
/// 界面权限: A 增改, R 查看, P 打印导出
/// </summary>
[Serializable]
public class ModelAur
{
    public string Path { get; set; }
    public string Mname { get; set; }
    public string CName { get; set; }
    public string BName { get; set; }
    public bool A { get; set; }
    public bool R { get; set; }
    public bool P { get; set; }
}

/// <summary>
/// 行着色规则
/// </summary>
public class Flagsd
{
    public Exp exp;
    public System.Drawing.Color color;
}
