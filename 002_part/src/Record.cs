using System;

/// <summary>
/// 记录
/// </summary>
internal sealed partial class Record
{
    private Int32 _id;
    private Guid _guid;
    private Int32 _sortNo;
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
        this.LoadFromDatabaseByKey(key);
    }
}
