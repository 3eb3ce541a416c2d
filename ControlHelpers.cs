/*
 * Fills WinForms ComboBox and ToolStripComboBox lists with ListItem entries built from DataTable
 * rows, selects an entry by its stored value, and reads back the selected value or text; it also
 * selects and reads DataGridView rows by a key column. The fill methods store each row's value
 * column as the ListItem value, which the select methods match by string equality and the value
 * getters convert to int. Every list method casts items to ListItem, so these helpers work only on
 * lists filled through them or with ListItem objects. Any exception is rethrown as a plain
 * Exception carrying the original message.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

sealed class ControlHelpers
{
    public ControlHelpers()
    {
    }

    /// <summary>
    /// Returns the index it selects: the first item whose value equals sValue, else 0 when the list
    /// has items, else -1. For example, with values "3" and "7", sValue "7" gives 1 and sValue "9"
    /// gives 0.
    /// </summary>
    internal static int SelectComboItemByValue(ComboBox cbo, string sValue)
    {
        int result = -1;

        try
        {
            cbo.SelectedIndex = -1;

            for (int i = 0; i <= cbo.Items.Count - 1; i++)
            {
                // An item that is not a ListItem makes this cast throw, and the error surfaces
                // through the catch below.
                ListItem itm = (ListItem)cbo.Items[i];

                if (itm.GetValue() == sValue)
                {
                    result = i;
                    break;
                }
            }

            // A value with no match still selects the first item, so callers cannot tell a miss
            // from a real match on index 0 by the return value alone.
            if (result == -1 && cbo.Items.Count > 0)
            {
                result = 0;
            }

            if (result >= 0)
            {
                cbo.SelectedIndex = result;
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Returns -1 when nothing is selected. A stored value that is not numeric makes
    /// Convert.ToInt32 throw, and a stored "-1" is indistinguishable from no selection.
    /// </summary>
    internal static int GetComboSelectedValue(ComboBox cbo)
    {
        int result = -1;

        try
        {
            if (cbo.SelectedIndex >= 0)
            {
                ListItem itm = (ListItem)cbo.Items[cbo.SelectedIndex];

                result = Convert.ToInt32(itm.GetValue());
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Returns the empty string when nothing is selected.
    /// </summary>
    internal static string GetComboSelectedText(ComboBox cbo)
    {
        string result = string.Empty;

        try
        {
            if (cbo.SelectedIndex >= 0)
            {
                ListItem itm = (ListItem)cbo.Items[cbo.SelectedIndex];
                
                result = itm.GetText();
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Only the first table is used. When HasRows is false the combo is left as it was, not
    /// cleared.
    /// </summary>
    internal static void FillComboFromDataSet(ComboBox cbo, DataSet ds, string sValueCol, string sDisplayCol)
    {
        try
        {
            if (Database.HasRows(ds))
            {
                FillComboFromTable(cbo, ds.Tables[0], sValueCol, sDisplayCol);
            }
        }

        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }

    /// <summary>
    /// Clearing first means a repeated fill replaces the list rather than appending. Each row's
    /// display column becomes the text and its value column the value; a column name not in the
    /// table throws.
    /// </summary>
    internal static void FillComboFromTable(ComboBox cbo, DataTable dt, string sValueCol, string sDisplayCol)
    {
        try
        {
            cbo.Items.Clear();

            foreach (DataRow drow in dt.Rows)
            {
                cbo.Items.Add(new ListItem(drow[sDisplayCol].ToString(), drow[sValueCol].ToString()));
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }

    /// <summary>
    /// Marks the first row whose key cell text equals sSearchValue. It does not clear rows that are
    /// already selected, and a key cell whose Value is null makes ToString throw.
    /// </summary>
    internal static void SelectGridRowByValue(DataGridView dg, string sKeyField, string sSearchValue)
    {
        try
        {
            for (int i = 0; i <= dg.Rows.Count - 1; i++)
            {
                DataGridViewRow dgr = dg.Rows[i];

                if (dgr.Cells[sKeyField].Value.ToString() == sSearchValue)
                {
                    dg.Rows[i].Selected = true;

                    break;
                }
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }

    /// <summary>
    /// Returns the lowest index among the selected rows, or -1 when none is selected. Unlike the
    /// other helpers, this method has no try/catch.
    /// </summary>
    internal static int GetSelectedGridRowIndex(DataGridView dg)
    {
        int result = -1;

        for (int i = 0; i <= dg.Rows.Count - 1; i++)
        {
            if (dg.Rows[i].Selected == true)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Reads the key cell of the first entry in SelectedRows and returns the empty string when no
    /// row is selected.
    /// </summary>
    internal static string GetSelectedGridRowValue(DataGridView dg, string sKeyField)
    {
        string result = string.Empty;

        try
        {
            if (dg.SelectedRows.Count > 0)
            {
                DataGridViewRow dgr = dg.SelectedRows[0];

                result = dgr.Cells[sKeyField].Value.ToString();
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Works like SelectComboItemByValue, including the fallback to index 0, except that it does
    /// not reset SelectedIndex to -1 before searching.
    /// </summary>
    internal static int SelectToolStripItemByValue(ToolStripComboBox cbo, string sValue)
    {
        int result = -1;
        try
        {
            for (int i = 0; i <= cbo.Items.Count - 1; i++)
            {
                ListItem itm = (ListItem)cbo.Items[i];

                if (itm.GetValue() == sValue)
                {
                    result = i;
                    break;
                }
            }

            if (result == -1 && cbo.Items.Count > 0)
            {
                result = 0;
            }

            if (result >= 0)
            {
                cbo.SelectedIndex = result;
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Follows the same rules as GetComboSelectedValue: -1 for no selection, and a throw for a
    /// non-numeric value.
    /// </summary>
    internal static int GetToolStripSelectedValue(ToolStripComboBox cbo)
    {
        int result = -1;

        try
        {
            if (cbo.SelectedIndex >= 0)
            {
                ListItem itm = (ListItem)cbo.Items[cbo.SelectedIndex];

                result = Convert.ToInt32(itm.GetValue());
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return result;
    }

    /// <summary>
    /// Like FillComboFromDataSet, this leaves the list unchanged when HasRows is false.
    /// </summary>
    internal static void FillToolStripFromDataSet(ToolStripComboBox cbo, DataSet ds, string sValueCol, string sDisplayCol)
    {
        try
        {
            if (Database.HasRows(ds))
            {
                FillToolStripFromTable(cbo, ds.Tables[0], sValueCol, sDisplayCol);
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }

    /// <summary>
    /// Follows the same rules as FillComboFromTable: the list is cleared first, then one ListItem
    /// is added per row.
    /// </summary>
    internal static void FillToolStripFromTable(ToolStripComboBox cbo, DataTable dt, string sValueCol, string sDisplayCol)
    {
        try
        {
            cbo.Items.Clear();

            foreach (DataRow drow in dt.Rows)
            {
                cbo.Items.Add(new ListItem(drow[sDisplayCol].ToString(), drow[sValueCol].ToString()));
            }
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }
}
