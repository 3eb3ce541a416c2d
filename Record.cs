/*
 * Reads and writes card rows of tblCard, passing values to Database as @p0, @p1 and onward.
 * Loading resets the fields and then copies the row's columns in, so a missing row leaves a blank
 * record and returns 0. Save updates by id, or inserts and finds the new row again by the Guid
 * made in Reset, then reloads it. The select methods give other code the model's cards sorted by
 * SortNo and then CardId.
 */
using System;
using System.Data;

/// <summary>
/// 记录
/// </summary>
internal sealed partial class Record
{
    private Int32 _id;
    private Guid _guid;
    private Int32 _profileId;
    private Int32 _sortNo;
    /// <summary>
    /// Holds CardName and is read and set through GetChange and SetChange; _remark likewise goes
    /// through GetSampling and SetSampling.
    /// </summary>
    private String _name;
    private String _remark;

    //构造方法
    internal Record()
    {
        // Blank record; the id and key constructors fill it from the database instead.
        this.Reset();
    }

    internal Record(Int32 id)
    {
        this.LoadFromDatabase(id);
    }

    internal Record(String key)
    {
        // Text that is not a whole number becomes 0 through ParseInt before the lookup.
        this.LoadFromDatabaseByKey(key);
    }

    //字段处理
    internal Int32 GetProfileId()
    {
        return this._profileId;
    }

    internal void SetProfileId(Int32 profileId)
    {
        this._profileId = profileId;
    }

    internal String GetChange()
    {
        return this._name;
    }

    internal void SetChange(String name)
    {
        this._name = name;
    }

    internal String GetSampling()
    {
        return this._remark;
    }

    internal void SetSampling(String remark)
    {
        this._remark = remark;
    }

    private void Reset()
    {
        this._id = 0;
        this._guid = Guid.NewGuid();
        this._profileId = 0;
        this._sortNo = 0;
        this._name = String.Empty;
        this._remark = String.Empty;
    }

    //装入记录
    internal Int32 LoadFromDatabase(Int32 id)
    {
        this.Reset();
        DataSet ds = Database.Query("SELECT * FROM tblCard WHERE CardId = @p0", id);
        if (Database.HasRows(ds))
        {
            DataRow dr = ds.Tables[0].Rows[0];
            this._id = DataHelper.GetInt32(dr["CardId"], 0);
            // When CardGUID is null, a fresh Guid takes its place, one that no stored row holds.
            this._guid = DataHelper.GetGuid(dr["CardGUID"], Guid.NewGuid());
            this._profileId = DataHelper.GetInt32(dr["ModelId"], 0);
            this._sortNo = DataHelper.GetInt32(dr["SortNo"], 0);
            this._name = DataHelper.GetString(dr["CardName"], String.Empty);
            this._remark = DataHelper.GetString(dr["Remark"], String.Empty);
        }
        return this._id;
    }

    internal Int32 LoadFromDatabaseByKey(String key)
    {
        return this.LoadFromDatabase(DataHelper.ParseInt(key));
    }

    //保存记录: id 0 inserts and returns the new id
    internal Int32 Save(Int32 id)
    {
        if (id != 0)
        {
            // CardGUID is not part of the update, so a record keeps the key it was inserted with;
            // the given id comes back as is.
            Database.Execute("UPDATE tblCard SET ModelId = @p0, SortNo = @p1, CardName = @p2, Remark = @p3 WHERE CardId = @p4",
                this._profileId, this._sortNo, this._name, this._remark, id);
            return id;
        }
        Database.Execute("INSERT INTO tblCard (CardGUID, ModelId, SortNo, CardName, Remark) VALUES (@p0, @p1, @p2, @p3, @p4)",
            this._guid.ToString(), this._profileId, this._sortNo, this._name, this._remark);
        // The Guid written by the insert is how the new row's generated CardId is found.
        DataSet ds = Database.Query("SELECT CardId FROM tblCard WHERE CardGUID = @p0", this._guid.ToString());
        // Reloading refreshes every field from the stored row and returns its CardId.
        return this.LoadFromDatabase(DataHelper.GetInt32(ds.Tables[0].Rows[0][0], 0));
    }

    internal void Delete(Int32 id)
    {
        Database.Execute("DELETE FROM tblCard WHERE CardId = @p0", id);
    }

    //删除模型的全部记录
    internal void DeleteByModel(Int32 modelId)
    {
        Database.Execute("DELETE FROM tblCard WHERE ModelId = @p0", modelId);
    }

    //模型的记录: id and name under the column names the main window reads
    internal DataSet SelectByModel(Int32 modelId)
    {
        // The two aliases are the string-table names that PrintForm reads from each row, so both
        // places must use the same entries.
        return Database.Query(String.Format("SELECT CardId AS [{0}], CardName AS [{1}] FROM tblCard WHERE ModelId = @p0 ORDER BY SortNo, CardId",
            StringTable.Get(-1169752262), StringTable.Get(-1169752302)), modelId);
    }

    internal DataSet GetWheelBases(Int32 modelId)
    {
        return Database.Query("SELECT CardName AS WHEELBASE, CardId AS SHARYOU_NAME FROM tblCard WHERE ModelId = @p0 ORDER BY SortNo, CardId", modelId);
    }

    /// <summary>
    /// The connection string of the database that holds the records.
    /// </summary>
    internal String ConnectionString()
    {
        return Database.GetConnectionString();
    }
}
