/*
 * Reads and writes INI values through the Win32 private-profile calls, all against one static path
 * shared by every caller. SetPath sets that path; otherwise the first read or write builds it from
 * the startup folder, a string-table piece, the assembly name and another piece. Every method
 * rewraps failures as a plain Exception that carries only the original message.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// INI 文件读写
/// </summary>
internal sealed class IniFile
{
    /// <summary>
    /// Read and write build this from the startup folder and assembly name when SetPath has not
    /// given a path.
    /// </summary>
    private static String _path;

    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(String section, String key, String value, String filePath);

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern Int32 GetPrivateProfileString(String section, String key, String defaultValue, StringBuilder returnValue, Int32 size, String filePath);

    public IniFile()
    {
    }

    internal static void SetPath(String path)
    {
        _path = path;
    }

    private static void ResetPath()
    {
        // Fills the path only while it is null, so a path from SetPath or an earlier call is kept.
        // GetPath returns null until one of these has happened.
        _path = _path ?? Application.StartupPath + StringTable.Get(-1169754986) + Assembly.GetExecutingAssembly().GetName().Name + StringTable.Get(-1169756010);
    }

    internal static String GetPath()
    {
        return _path;
    }

    internal static long ReadLong(String section, String key, long defaultValue)
    {
        long result = 0L;
        try
        {
            // The default goes in as text, so a missing key parses back to it, while non-numeric
            // text throws.
            String text = ReadString(section, key, defaultValue.ToString());
            result = long.Parse(text);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return result;
    }

    internal static String ReadString(String section, String key, String defaultValue)
    {
        String result = String.Empty;
        try
        {
            Int32 length;
            StringBuilder buffer = new StringBuilder(255);
            ResetPath();
            // The buffer holds 255 characters, so a longer value comes back cut short. The call
            // returns how many characters it copied, and Substring keeps just those.
            length = GetPrivateProfileString(section, key, defaultValue, buffer, 255, _path);
            result = buffer.ToString();
            result = result.Substring(0, length);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return result;
    }

    internal static void WriteLong(String section, String key, long value)
    {
        try
        {
            WriteString(section, key, value.ToString());
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    internal static void WriteString(String section, String key, String value)
    {
        try
        {
            ResetPath();
            WritePrivateProfileString(section, key, value, _path);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
