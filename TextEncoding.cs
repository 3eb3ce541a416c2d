namespace TestPlan
{
    /// <summary>
    /// 文本编码
    /// </summary>
    internal enum TextEncoding
    {
        Default
    }
}
