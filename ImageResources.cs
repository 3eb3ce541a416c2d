/*
 * Every image getter returns a new 16 by 16 bitmap from the one shared helper, so each call hands
 * back a separate Bitmap.
 */
using System;
using System.Drawing;

/// <summary>
/// 图片资源: blank placeholder bitmaps for the toolbar and button images.
/// </summary>
internal static class ImageResources
{
    private static Image GetBlankImage()
    {
        // The Bitmap(int, int) constructor uses 32-bit ARGB with every pixel zero, so the image is
        // fully transparent.
        return new Bitmap(16, 16);
    }

    internal static Image GetAddImage()
    {
        return GetBlankImage();
    }

    internal static Image GetEditImage()
    {
        return GetBlankImage();
    }

    internal static Image GetDeleteImage()
    {
        return GetBlankImage();
    }

    internal static Image GetUpImage()
    {
        return GetBlankImage();
    }

    internal static Image GetDownImage()
    {
        return GetBlankImage();
    }

    internal static Image GetExitImage()
    {
        return GetBlankImage();
    }

    internal static Image GetReportImage()
    {
        return GetBlankImage();
    }
}
