/*
 * Holds one row of tblVariant in memory: Load fills the fields from a row or leaves reset values,
 * the setters change them, and Save writes them back. Every Save, whether insert or update, ends
 * by renumbering the whole section, so stored sort orders are rewritten as 10, 20, 30 in their
 * current order. A new store's Guid is how Save finds the row it has just inserted.
 */
using System;
using System.Data;

/// <summary>
/// 明细: a variant of a section, kept in sort order 10, 20, 30 ... within its section.
/// </summary>
internal sealed class DetailStore
{
    private Int32 _id;
    /// <summary>
    /// Reset creates a new one, and it is written only on insert; a loaded row with a NULL
    /// VariantGUID also gets a new one.
    /// </summary>
    private Guid _guid;
    private Int32 _sectionId;
    private Int32 _sortOrder;
    private String _name;
    private String _vehicleNo;
    private String _hinban;
    private String _barcode;

    //构造方法
    internal DetailStore()
    {
        this.Reset();
    }

    internal DetailStore(Int32 id)
    {
        this.Load(id);
    }

    //字段处理
    internal Guid GetKey()
    {
        return this._guid;
    }

    internal Int32 GetSectionId()
    {
        return this._sectionId;
    }

    internal void SetSectionId(Int32 sectionId)
    {
        this._sectionId = sectionId;
    }

    internal Int32 GetSortOrder()
    {
        return this._sortOrder;
    }

    internal void SetSortOrder(Int32 sortOrder)
    {
        this._sortOrder = sortOrder;
    }

    internal Int32 GetRenban()
    {
        return this._sortOrder;
    }

    internal String GetName()
    {
        return this._name;
    }

    internal void SetName(String name)
    {
        this._name = name;
    }

    internal String GetIndisk()
    {
        return this._name;
    }

    internal String GetVehicleNo()
    {
        return this._vehicleNo;
    }

    internal void SetVehicleNo(String vehicleNo)
    {
        this._vehicleNo = vehicleNo;
    }

    internal String GetHinban()
    {
        return this._hinban;
    }

    internal void SetHinban(String hinban)
    {
        this._hinban = hinban;
    }

    internal String GetBarcode()
    {
        return this._barcode;
    }

    internal void SetBarcode(String barcode)
    {
        this._barcode = barcode;
    }

    private void Reset()
    {
        this._id = 0;
        this._guid = Guid.NewGuid();
        this._sectionId = 0;
        this._sortOrder = 0;
        this._name = String.Empty;
        this._vehicleNo = String.Empty;
        this._hinban = String.Empty;
        this._barcode = String.Empty;
    }

    //重排排序码
    private void RenumberSortOrder(Int32 sectionId)
    {
        // Rows sorted by their current sort order, with ties broken by VariantId, get 10, 20, 30
        // in turn. For example, sort orders 10, 25, 25 on ids 4, 7, 5 leave ids 4, 5, 7 at 10, 20,
        // 30.
        Int32 sortOrder = 10;
        DataSet ds = Database.Query("SELECT VariantId FROM tblVariant WHERE SectionId = @p0 ORDER BY SortOrder, VariantId", sectionId);
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // Each row gets its own UPDATE, and so its own connection.
            Database.Execute("UPDATE tblVariant SET SortOrder = @p0 WHERE VariantId = @p1", sortOrder, dr[0]);
            sortOrder += 10;
        }
    }

    //装入明细
    internal Int32 Load(Int32 id)
    {
        // Reset comes first, so an id with no row leaves every field at its default and the method
        // returns 0.
        this.Reset();
        DataSet ds = Database.Query("SELECT * FROM tblVariant WHERE VariantId = @p0", id);
        if (Database.HasRows(ds))
        {
            DataRow dr = ds.Tables[0].Rows[0];
            this._id = DataHelper.GetInt32(dr["VariantId"], 0);
            this._guid = DataHelper.GetGuid(dr["VariantGUID"], Guid.NewGuid());
            this._sectionId = DataHelper.GetInt32(dr["SectionId"], 0);
            this._sortOrder = DataHelper.GetInt32(dr["SortOrder"], 0);
            this._name = DataHelper.GetString(dr["VariantName"], String.Empty);
            this._vehicleNo = DataHelper.GetString(dr["VehicleNo"], String.Empty);
            this._hinban = DataHelper.GetString(dr["Hinban"], String.Empty);
            this._barcode = DataHelper.GetString(dr["Barcode"], String.Empty);
        }
        return this._id;
    }

    //保存明细: id 0 inserts the variant last in its section and returns the new id
    internal Int32 Save(Int32 id)
    {
        if (id != 0)
        {
            Database.Execute("UPDATE tblVariant SET SectionId = @p0, SortOrder = @p1, VariantName = @p2, VehicleNo = @p3, Hinban = @p4, Barcode = @p5 WHERE VariantId = @p6",
                this._sectionId, this._sortOrder, this._name, this._vehicleNo, this._hinban, this._barcode, id);
            // A row updated to sort order 15 between 10 and 20 ends up with 10, 20, 30 across the
            // three, keeping the moved row between the other two.
            this.RenumberSortOrder(this._sectionId);
            return id;
        }
        // The subquery places the row after the section's highest sort order, or at 10 in an empty
        // section; @p1 is bound once and used twice.
        Database.Execute("INSERT INTO tblVariant (VariantGUID, SectionId, SortOrder, VariantName, VehicleNo, Hinban, Barcode)" +
            " VALUES (@p0, @p1, (SELECT IFNULL(MAX(SortOrder), 0) + 10 FROM tblVariant WHERE SectionId = @p1), @p2, @p3, @p4, @p5)",
            this._guid.ToString(), this._sectionId, this._name, this._vehicleNo, this._hinban, this._barcode);
        this.RenumberSortOrder(this._sectionId);
        // The new row is found again by its Guid, and Load both returns its id and refreshes this
        // store with the renumbered sort order.
        DataSet ds = Database.Query("SELECT VariantId FROM tblVariant WHERE VariantGUID = @p0", this._guid.ToString());
        return this.Load(DataHelper.GetInt32(ds.Tables[0].Rows[0][0], 0));
    }

    internal void Delete(Int32 id)
    {
        // Deleting leaves a gap in the section's sort order until the next Save in that section
        // renumbers it.
        Database.Execute("DELETE FROM tblVariant WHERE VariantId = @p0", id);
    }

    internal void DeleteByParentId(Int32 sectionId)
    {
        Database.Execute("DELETE FROM tblVariant WHERE SectionId = @p0", sectionId);
    }

    //区段的明细: id under the column name the main window's grid reads, name, sort order
    internal DataSet SelectBySection(Int32 sectionId)
    {
        // Only the column alias goes into the SQL text through String.Format; the section id stays
        // a parameter.
        return Database.Query(String.Format("SELECT VariantId AS [{0}], VariantName, SortOrder FROM tblVariant WHERE SectionId = @p0 ORDER BY SortOrder, VariantId",
            StringTable.Get(-1169752262)), sectionId);
    }
}
