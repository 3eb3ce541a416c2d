/*
 * Builds the connection string from the setting's {0} slot and the given path, then runs the
 * schema batch through Database.Execute, but only when no file exists at that path yet. Every
 * later Database call goes to the file chosen here.
 */
using System;
using System.IO;

/// <summary>
/// 数据库安装: points Database at the file and creates it with the schema when it is missing.
/// </summary>
internal sealed class DatabaseInstaller
{
    /// <summary>
    /// String.Format fills {0} and {1} with two StringTable names, which become extra column
    /// aliases of vueUser.
    /// </summary>
    private const String Schema =
        "CREATE TABLE tblUser (UserId INTEGER PRIMARY KEY AUTOINCREMENT, UserGUID TEXT, UserName TEXT, [Password] TEXT);" +
        "CREATE VIEW vueUser AS SELECT UserId AS RealID, UserGUID AS Guid, UserGUID, UserName, [Password]," +
        " UserId AS SHARYOU_NAME, UserName AS INDISK, UserId AS [{0}], UserName AS [{1}] FROM tblUser;" +
        "CREATE TABLE tblCard (CardId INTEGER PRIMARY KEY AUTOINCREMENT, CardGUID TEXT, ModelId INTEGER, SortNo INTEGER, CardName TEXT, Remark TEXT);" +
        "CREATE TABLE tblVariant (VariantId INTEGER PRIMARY KEY AUTOINCREMENT, VariantGUID TEXT, SectionId INTEGER, SortOrder INTEGER," +
        " VariantName TEXT, VehicleNo TEXT, Hinban TEXT, Barcode TEXT);" +
        "CREATE TABLE PRDCMAIN (INDISK TEXT, WHEELBASE INTEGER, SUNTH TEXT, seikan_number INTEGER, SGYOLBL INTEGER);";

    internal void Install(String path)
    {
        Database.SetConnectionString(String.Format(TestPlan.Properties.Settings.Default.KTPConnectionString, path));
        // Checked before the first Database call on this path; an existing file is left as it is,
        // with no schema change.
        if (!File.Exists(path))
        {
            Database.Execute(String.Format(Schema, StringTable.Get(-1169752262), StringTable.Get(-1169756869)));
        }
    }
}
