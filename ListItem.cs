/*
 * Pairs a stored value with display text; ToString returns the text, so a list control showing
 * these items displays the text.
 */
using System;

/// <summary>
/// 列表项
/// </summary>
internal sealed class ListItem
{
    private String _text;
    private String _value;

    //构造方法
    public ListItem()
    {
        this._text = String.Empty;
        this._value = String.Empty;
    }

    /// <summary>
    /// Value comes first, text second.
    /// </summary>
    public ListItem(String value, String text)
    {
        this._text = text;
        this._value = value;
    }

    public String GetValue()
    {
        return this._value;
    }

    public String GetText()
    {
        return this._text;
    }

    public override String ToString()
    {
        return this._text;
    }
}
