/*
 * Loads, saves and deletes one profile record of a card through Database, building each SQL
 * statement by formatting a string-table template. Loading resets the fields and then copies them
 * from the first row returned. Saving inserts when the id is 0 and updates otherwise, then calls
 * RenumberSortOrder for the card. Deleting removes the profile's details through DetailStore
 * before the profile row itself. The key-based methods turn the key into an id with ParseInt, so a
 * key that isn't a number acts as id 0.
 */
using System;
using System.Data;
using System.Text;

/// <summary>
/// 方案
/// </summary>
internal sealed class Profile
{
    private Int32 _id;
    /// <summary>
    /// The insert writes this value, and Save then queries with it to get the id of the new row.
    /// </summary>
    private Guid _guid;
    private Int32 _cardId;
    private Int32 _sortOrder;
    private String _title;
    private String _description;
    private String _notes;

    //构造方法
    internal Profile()
    {
        this.Reset();
    }

    /// <summary>
    /// Loads at once; if no row matches, the object keeps the values Reset gives it, with id 0.
    /// </summary>
    internal Profile(Int32 id)
    {
        this.LoadFromDatabase(id);
    }

    internal Profile(String key)
    {
        this.LoadFromDatabaseByKey(key);
    }

    //字段处理
    internal Int32 GetId()
    {
        return this._id;
    }

    internal Guid GetUniqueId()
    {
        return this._guid;
    }

    internal Int32 GetCardId()
    {
        return this._cardId;
    }

    internal void SetCardId(Int32 cardId)
    {
        this._cardId = cardId;
    }

    internal Int32 GetSortOrder()
    {
        return this._sortOrder;
    }

    internal void SetSortOrder(Int32 sortOrder)
    {
        this._sortOrder = sortOrder;
    }

    internal String GetTitle()
    {
        return this._title;
    }

    internal void SetTitle(String title)
    {
        this._title = title;
    }

    internal String GetDescription()
    {
        return this._description;
    }

    internal void SetDescription(String description)
    {
        this._description = description;
    }

    internal String GetNotes()
    {
        return this._notes;
    }

    internal void SetNotes(String notes)
    {
        this._notes = notes;
    }

    //仅供内部使用的方法
    private void Reset()
    {
        this._id = 0;
        // Each reset makes a fresh random value, so an unsaved profile has its own value for Save
        // to query by.
        this._guid = Guid.NewGuid();
        this._cardId = 0;
        // An unsaved profile gets a sort order of 999999. A loaded row whose column is null gets 0
        // instead.
        this._sortOrder = 999999;
        this._title = String.Empty;
        this._description = String.Empty;
        this._notes = String.Empty;
    }

    //重排排序码
    private void RenumberSortOrder(Int32 cardId)
    {
        // Rewrites the sort number of every row of this card as 10, 20, 30 and so on, in the
        // order the query returns them. For example, three rows become 10, 20 and 30.
        String strSQL;
        DataSet ds;
        Int32 sortNo = 10;

        strSQL = String.Format(StringTable.Get(-1169755160), cardId);
        ds = Database.Query(strSQL);
        if (Database.HasRows(ds))
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                strSQL = String.Format(StringTable.Get(-1169755367), sortNo, DataHelper.GetInt32(dr[StringTable.Get(-1169752262)], 0));
                Database.Execute(strSQL);
                sortNo += 10;
            }
        }
    }

    //公共方法
    internal DataSet FetchRecordSet(Int32 cardId)
    {
        // The card id is formatted straight into the template; DeleteChildren checks the returned
        // set with Database.HasRows.
        String strSQL = String.Format(StringTable.Get(-1169755300), cardId);
        return Database.Query(strSQL);
    }

    internal DataSet FetchRecordSetByKey(String key)
    {
        return this.FetchRecordSet(DataHelper.ParseInt(key));
    }

    //装入方案
    internal Int32 LoadFromDatabase(Int32 id)
    {
        Int32 loadedId = 0;
        String strSQL = String.Format(StringTable.Get(-1169755517), id);
        DataSet ds = Database.Query(strSQL);

        // The reset comes before the query result is checked, so a missing row leaves a fresh
        // object with a new random value, and the method returns 0.
        this.Reset();
        if (Database.HasRows(ds))
        {
            DataRow dr = ds.Tables[0].Rows[0];

            this._id = DataHelper.GetInt32(dr[StringTable.Get(-1169752262)], 0);
            // Null columns fall back to defaults: a new random value here, 0 for the numbers and
            // empty text for the strings.
            this._guid = DataHelper.GetGuid(dr[StringTable.Get(-1169755435)], Guid.NewGuid());
            this._cardId = DataHelper.GetInt32(dr[StringTable.Get(-1169755452)], 0);
            this._sortOrder = DataHelper.GetInt32(dr[StringTable.Get(-1169755591)], 0);
            this._title = DataHelper.GetString(dr[StringTable.Get(-1169755607)], String.Empty);
            this._description = DataHelper.GetString(dr[StringTable.Get(-1169753331)], String.Empty);
            this._notes = DataHelper.GetString(dr[StringTable.Get(-1169755624)], String.Empty);
            loadedId = this._id;
        }

        return loadedId;
    }

    internal Int32 LoadFromDatabaseByKey(String key)
    {
        return this.LoadFromDatabase(DataHelper.ParseInt(key));
    }

    //保存方案
    internal Int32 Save(Int32 id)
    {
        Int32 savedId = 0;
        StringBuilder strSQL = new StringBuilder();
        // Id 0 means the profile has not been saved. Any other id formats the update with that id,
        // even if it differs from the loaded one.
        if (id == 0)
        {
            //插入模式
            strSQL.Append(StringTable.Get(-1169755638));
            // String fields go through Database.Escape, while the numbers are formatted as plain
            // digits.
            strSQL.Append(String.Format(StringTable.Get(-1169755736),
                Database.Escape(this._guid.ToString()),
                this._cardId.ToString(),
                this._sortOrder.ToString(),
                Database.Escape(this._title),
                Database.Escape(this._description),
                Database.Escape(this._notes)));
            Database.Execute(strSQL.ToString());

            //加载刚保存的记录
            DataSet ds = Database.Query(String.Format(StringTable.Get(-1169755772), Database.Escape(this._guid.ToString())));
            if (Database.HasRows(ds))
            {
                savedId = this.LoadFromDatabase(DataHelper.GetInt32(ds.Tables[0].Rows[0][StringTable.Get(-1169752262)], 0));
            }
        }
        else
        {
            //更新模式
            strSQL.Append(StringTable.Get(-1169755695));
            // The update sets card, sort order, title, description and notes; the guid is not
            // changed.
            strSQL.Append(String.Format(StringTable.Get(-1169755852), this._cardId.ToString()));
            strSQL.Append(String.Format(StringTable.Get(-1169755869), this._sortOrder.ToString()));
            strSQL.Append(String.Format(StringTable.Get(-1169755893), Database.Escape(this._title)));
            strSQL.Append(String.Format(StringTable.Get(-1169755790), Database.Escape(this._description)));
            strSQL.Append(String.Format(StringTable.Get(-1169755816), Database.Escape(this._notes)));
            strSQL.Append(String.Format(StringTable.Get(-1169752451), id));
            Database.Execute(strSQL.ToString());

            // The given id is returned without checking that a row was updated.
            savedId = id;
        }

        // Renumbering runs after both insert and update, so the sort numbers of this card's profiles
        // are always rewritten.
        this.RenumberSortOrder(this._cardId);
        return savedId;
    }

    internal Int32 SaveByKey(String key)
    {
        return this.Save(DataHelper.ParseInt(key));
    }

    //删除方案
    internal void Delete(Int32 id)
    {
        // Details go first, so the profile row is removed only after its child rows.
        DetailStore details = new DetailStore();
        details.DeleteByParentId(id);
        String strSQL = String.Format(StringTable.Get(-1169755838), id);
        Database.Execute(strSQL);
    }

    internal void DeleteByKey(String key)
    {
        this.Delete(DataHelper.ParseInt(key));
    }

    /// <summary>
    /// Deletes every profile of this card, along with their details. Rows whose id reads as 0
    /// are skipped.
    /// </summary>
    internal void DeleteChildren(Int32 cardId)
    {
        DataSet ds = this.FetchRecordSet(cardId);
        if (Database.HasRows(ds))
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Int32 childId = DataHelper.GetInt32(dr[StringTable.Get(-1169752262)], 0);
                if (childId != 0)
                {
                    this.Delete(childId);
                }
            }
        }
    }
}
