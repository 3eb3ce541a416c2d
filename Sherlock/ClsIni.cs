using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Sherlock
{
		/// <summary>
		/// ini file utility class
		/// </summary>
internal class ClsIni
	{
		#region Dll Imports
		[DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath); 
		[DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
		#endregion
		/// <summary>store the ini file name</summary>
		private static string m_IniFileName;
		/// <summary>
		/// set the ini file name
		/// </summary>
		private static void SetIniFile()
		{
			// The file sits in the program's start-up folder and is named after the assembly, so
			// "Sherlock.exe" reads and writes "Sherlock.ini". The path is rebuilt on every read
			// and write rather than cached.
			m_IniFileName = Application.StartupPath + "\\" + Assembly.GetExecutingAssembly().GetName().Name + ".ini";
		}
		/// <summary>
		/// get the required long value from ini
		/// </summary>
		/// <param name="strSect">section</param>
		/// <param name="strKey">key</param>
		/// <param name="lngDefVal">default value</param>
		/// <returns>long</returns>		
		internal static long GetLong(string strSect, string strKey, long lngDefVal)
		{
			long lngVal = 0;
			try
			{
				// The default is passed in as text, so a missing key parses back to the default. A
				// value that is present but not numeric makes long.Parse throw.
				string strData = GetString(strSect, strKey, lngDefVal.ToString());
				lngVal = long.Parse(strData);
			}
			catch (Exception err)
			{
				throw new Exception(err.Message);
			}
			return lngVal;
		}

		/// <summary>
		/// get the required string value from ini
		/// </summary>
		/// <param name="strSect">section</param>
		/// <param name="strKey">key</param>
		/// <param name="strDefVal">DEFAULT value</param>
		/// <returns>string</returns>
		internal static string GetString(string strSect, string strKey, string strDefVal)
		{
			string strVal = "";
			try
			{
				int lngLen;
				// Values longer than the 255-character buffer come back cut short.
				StringBuilder strAll = new StringBuilder(255);

				SetIniFile();
				// The return value is the number of characters copied, not counting the
				// terminator. It is used to trim the buffer to the real value.
				lngLen = GetPrivateProfileString(strSect, strKey, strDefVal, strAll, 255, m_IniFileName);
				strVal = strAll.ToString();
				// When the key is missing, the default is copied in, so its length is returned
				// here too.
				strVal = strVal.Substring(0, lngLen);
			}
			catch (Exception err)
			{
				throw new Exception(err.Message);
			}
			return strVal;
		}
		/// <summary>
		/// write object
		/// </summary>
		/// <param name="strSect">section</param>
		/// <param name="strKey">key</param>
		/// <param name="lngVal">value of object</param>
		internal static void PutLong(string strSect, string strKey, long lngVal)
		{
			try
			{
				PutString(strSect, strKey, lngVal.ToString());
			}
			catch (Exception err)
			{
				throw new Exception(err.Message);
			}
		}

		/// <summary>
		/// write object
		/// </summary>
		/// <param name="strSect">section</param>
		/// <param name="strKey">key</param>
		/// <param name="strVal">value of object</param>
		internal static void PutString(string strSect, string strKey, string strVal)
		{
			try
			{
				SetIniFile();
				// The Windows call creates the file, section or key as needed and replaces an
				// existing value.
				WritePrivateProfileString(strSect, strKey, strVal, m_IniFileName);
			}
			catch (Exception err)
			{
				throw new Exception(err.Message);
			}
		}

	} // end of class
} // end of namespace
