/*
 * Maps one row of dbo.PLAN onto private fields that it reads and writes through SQL text passed to
 * Database. A constructor either starts from cleared defaults or loads the row with a given NID,
 * where a string NID is parsed with DataHelper.ParseInt. Save either inserts the fields as a new
 * row and finds its NID again through dbo.Id by PLANACCESSID, or updates the row whose NID is
 * passed in. Delete keeps the row and sets NSTATUS to 9.
 */
using System;
using System.Text;
using System.Data;

/// <summary>
/// Holds one dbo.PLAN row. Key is PLANACCESSID and Count is NCOUNT.
/// </summary>
sealed class RecordEntity
{
    /// <summary>
    /// mi_NID is set only by LoadById and Clear; Save returns the new or updated NID but does not
    /// store it here.
    /// </summary>
    int mi_NID;
    int mi_PROJECTID;
    Guid ms_PLANACCESSID;
    string ms_DESCR;
    int mi_NCOUNT;
    int mi_NSTATUS;

    internal RecordEntity()
    {
        Clear();
    }

    internal RecordEntity(int iNID)
    {
        // The load result is ignored here, so when no row matches, the fields keep their cleared
        // defaults and GetId returns 0.
        LoadById(iNID);
    }

    internal RecordEntity(string iNID)
    {
        LoadByText(iNID);
    }

    internal int GetId()
    {
        return mi_NID;
    }

    internal int GetProjectId()
    {
        return mi_PROJECTID;
    }

    internal void SetProjectId(int value)
    {
        mi_PROJECTID = value;
    }

    internal Guid GetKey()
    {
        return ms_PLANACCESSID;
    }

    internal void SetKey(Guid value)
    {
        ms_PLANACCESSID = value;
    }

    internal string GetDescription()
    {
        return ms_DESCR;
    }

    internal void SetDescription(string value)
    {
        ms_DESCR = value;
    }

    internal int GetCount()
    {
        return mi_NCOUNT;
    }

    internal void SetCount(int value)
    {
        mi_NCOUNT = value;
    }

    internal int GetStatus()
    {
        return mi_NSTATUS;
    }

    internal void SetStatus(int value)
    {
        mi_NSTATUS = value;
    }

    private void Clear()
    {
        mi_NID = 0;
        mi_PROJECTID = 0;
        ms_PLANACCESSID = System.Guid.Empty;
        ms_DESCR = string.Empty;
        mi_NCOUNT = 0;
        mi_NSTATUS = 0;
    }

    /// <summary>
    /// Returns the raw query result and leaves the fields untouched.
    /// </summary>
    internal DataSet LoadDataSet(int iNID)
    {
        string sSql =
            " SELECT * " +
            "   FROM dbo.PLAN " +
            "  WHERE [NID] = " + iNID.ToString();

        return Database.Query(sSql);
    }

    /// <summary>
    /// Returns the loaded NID, or 0 when the query finds no row. Clearing first means a failed load
    /// never leaves fields from an earlier row, and only the first returned row is read.
    /// </summary>
    internal int LoadById(int iNID)
    {
        int iRecCount = 0;

        Clear();

        string sSql =
            " SELECT * " +
            "   FROM dbo.PLAN " +
            "  WHERE [NID] = " + iNID.ToString();

        DataSet ds = Database.Query(sSql);

        if (Database.HasRows(ds))
        {
            DataRow drow = ds.Tables[0].Rows[0];

            mi_PROJECTID = DataHelper.GetInt32(drow["PROJECTID"], 0);
            mi_NID = DataHelper.GetInt32(drow["NID"], 0);
            ms_PLANACCESSID = DataHelper.GetGuid(drow["PLANACCESSID"], System.Guid.Empty);
            ms_DESCR = DataHelper.GetString(drow["DESCR"], string.Empty);
            mi_NCOUNT = DataHelper.GetInt32(drow["NCOUNT"], 0);
            mi_NSTATUS = DataHelper.GetInt32(drow["NSTATUS"], 0);

            iRecCount = mi_NID;
        }
        return iRecCount;
    }

    internal int LoadByText(string iNID)
    {
        return LoadById(DataHelper.ParseInt(iNID));
    }

    /// <summary>
    /// A Mode of 0 inserts a row; any other value is taken as the NID of the row to update. For
    /// example, Save(42) updates NID 42 and returns 42, while Save(0) returns the NID found for the
    /// new row, or 0 when the lookup returns no row.
    /// </summary>
    internal int Save(int Mode)
    {
        int iNID = 0;

        if (Mode == 0)
        {
            StringBuilder sbuf = new StringBuilder();

            sbuf.Append("INSERT INTO dbo.PLAN ([PROJECTID], [PLANACCESSID], [DESCR], [NCOUNT], [NSTATUS]) VALUES");


            // PROJECTID is quoted even though it is an int.
            string fmt = " ('{0}', '{1}', '{2}', {3}, {4})";
            DataSet ds;

            // NCOUNT and NSTATUS are written as bare numbers, while the other columns are quoted
            // once, through Database.Escape.
            sbuf.Append(string.Format(fmt,
                Database.Escape(mi_PROJECTID.ToString()), Database.Escape(ms_PLANACCESSID.ToString()), Database.Escape(ms_DESCR), mi_NCOUNT.ToString(), mi_NSTATUS.ToString()));

            Database.Execute(sbuf.ToString());

            // The new row is located by its PLANACCESSID, so the key should identify this row
            // before Save(0) is called.
            ds = Database.Query("SELECT dbo.Id('PLAN', '" + Database.Escape(ms_PLANACCESSID.ToString()) + "')");

            if (Database.HasRows(ds))
            {
                iNID = DataHelper.ParseInt(ds.Tables[0].Rows[0][0].ToString());
            }
        }
        else
        {
            StringBuilder sbuf = new StringBuilder();

            sbuf.Append("UPDATE dbo.PLAN SET ");
            sbuf.Append(" [PROJECTID] = '" + Database.Escape(mi_PROJECTID.ToString()) + "'");
            sbuf.Append(",[PLANACCESSID] = '" + Database.Escape(ms_PLANACCESSID.ToString()) + "'");
            sbuf.Append(",[DESCR] = '" + Database.Escape(ms_DESCR) + "'");
            sbuf.Append(",[NCOUNT] = " + mi_NCOUNT.ToString());
            sbuf.Append(",[NSTATUS] = " + mi_NSTATUS.ToString());
            // The row to update is chosen by Mode, not by mi_NID.
            sbuf.Append(" WHERE [NID] = " + Mode.ToString());

            Database.Execute(sbuf.ToString());

            iNID = Mode;
        }
        return iNID;
    }

    internal int SaveByText(string Mode)
    {
        return Save(DataHelper.ParseInt(Mode));
    }

    /// <summary>
    /// This is a soft delete that leaves the row in place. LoadById has no status filter, so it
    /// still loads rows with NSTATUS 9.
    /// </summary>
    internal void Delete(int iNID)
    {
        string sCmdU =
            " UPDATE dbo.PLAN " +
            "    SET [NSTATUS] = 9 " +
            "  WHERE [NID] = " + iNID.ToString();

        Database.Execute(sCmdU);
    }

    internal void DeleteByText(string iNID)
    {
        Delete(DataHelper.ParseInt(iNID));
    }

    /// <summary>
    /// Uses none of this object's fields. It loads a DetailStore for iNID and runs a statement
    /// taken from StringTable, with the escaped key of that detail placed at {0}.
    /// </summary>
    internal void PrintRecord(int iNID)
    {
        DetailStore detail = new DetailStore(iNID);

        string sCmd = string.Format(StringTable.Get(-1169758807), Database.Escape(detail.GetKey().ToString()));

        Database.Execute(sCmd);
    }
}
