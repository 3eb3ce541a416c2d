/*
 * Keeps the text passed to its constructor in a private field.
 */
using System;

internal sealed class TextHolder
{
    private String _text;
    private String _extra;

    //构造方法
    internal TextHolder(String text)
    {
        this._text = text;
    }
}
