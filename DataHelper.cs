/*
 * Static helpers for three jobs: reading app settings with fallback defaults, turning database
 * field values into typed values (where DBNull means the default), and sending mail over SMTP with
 * host, credentials and port taken from app settings. GetAppSettingLong and SendMail build on
 * GetAppSetting. GetInt32 and the key-based callers elsewhere rely on ParseInt, which turns
 * unparseable text into 0.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;

/// <summary>
/// 公共函数
/// </summary>
internal sealed class DataHelper
{
    public DataHelper()
    {
    }

    //读取配置
    internal static String GetAppSetting(String key, String defaultValue)
    {
        try
        {
            // A missing key makes the indexer yield null, so ToString throws and the catch returns
            // defaultValue. An empty string is mapped to null and also yields defaultValue.
            String value = ConfigurationSettings.AppSettings[key].ToString();
            if (value != null && value == String.Empty)
            {
                value = null;
            }
            return value == null ? defaultValue : value;
        }
        catch
        {
            return defaultValue;
        }
    }

    internal static long GetAppSettingLong(String key, long defaultValue)
    {
        try
        {
            // The default goes in as text, so a missing setting parses back to it, while text such
            // as "abc" fails to parse and the catch returns defaultValue.
            return long.Parse(GetAppSetting(key, defaultValue.ToString()));
        }
        catch
        {
            return defaultValue;
        }
    }

    //字段值转换
    internal static decimal GetDecimal(object value, decimal defaultValue)
    {
        // Expects a non-null field value such as a DataRow cell. Only DBNull yields defaultValue;
        // other text that doesn't parse as a decimal throws.
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return decimal.Parse(value.ToString());
    }

    internal static String GetString(object value, String defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return value.ToString();
    }

    internal static short GetInt16(object value, short defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return Convert.ToInt16(value.ToString());
    }

    internal static Int32 GetInt32(object value, Int32 defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        // Text that isn't DBNull but doesn't parse, such as "1.5", yields 0 through ParseInt
        // rather than defaultValue.
        return ParseInt(value.ToString());
    }

    internal static String GetDateText(object value, String defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return Convert.ToDateTime(value.ToString()).ToLongDateString();
    }

    internal static Boolean GetBool(object value, Boolean defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return Convert.ToBoolean(value.ToString());
    }

    internal static Guid GetGuid(object value, Guid defaultValue)
    {
        if (value.Equals(DBNull.Value))
        {
            return defaultValue;
        }
        return new Guid(value.ToString());
    }

    internal static Int32 ParseInt(String text)
    {
        Int32 result;
        // TryParse leaves result at 0 on failure, so "42" gives 42 while "", null or "x" give 0.
        Int32.TryParse(text, out result);
        return result;
    }

    //发送邮件
    internal static Boolean SendMail(String to, String from, String subject, String body)
    {
        Boolean sent = false;
        // Any exception from building or sending the message is caught and reported as false.
        try
        {
            using (MailMessage message = new MailMessage(from, to, subject, body))
            using (SmtpClient client = new SmtpClient(GetAppSetting(StringTable.Get(-1169756779), String.Empty)))
            {
                NetworkCredential credential = new NetworkCredential(GetAppSetting(StringTable.Get(-1169756798), String.Empty), GetAppSetting(StringTable.Get(-1169756687), String.Empty));
                client.UseDefaultCredentials = false;
                client.Credentials = credential;
                // The port defaults to 25 when its setting is missing or not a number.
                client.Port = (Int32)GetAppSettingLong(StringTable.Get(-1169756708), 25L);
                client.Send(message);
                sent = true;
            }
        }
        catch (Exception)
        {
            sent = false;
        }
        return sent;
    }
}
