// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): how a filing cabinet's extra field is shown
// and edited in a profiling grid.
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public static class FilingCabinetHelper
    {
        /// <summary>Marks the name of a category field (one chosen from a list of values) with the category image.</summary>
        public static void ResetProfilingRowImage(GridEXRow row)
        {
            DataRowView view = row.DataRow as DataRowView;
            GridEXColumn column = row.Table.Columns[FilingCabinetExtraFieldsTDSet.COL_FieldName];
            if (view == null || column == null) return;
            FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow field = view.Row as FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow;
            row.Cells[column].Image = field != null && field.IsCategory ? DMImageMaker.Make("C", Color.DarkOrange) : null;
        }

        /// <summary>The editor a linked extra field's value needs: a list for a category, else by its data type.</summary>
        public static DocCategoryValueUserControl.EDIT_TYPE GetEditType(FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow dataRow)
        {
            if (dataRow.IsCategory)
            {
                bool multi = !dataRow.IsIsCategoryMultiValueNull() && dataRow.IsCategoryMultiValue;
                return multi ? DocCategoryValueUserControl.EDIT_TYPE.ET_MULTI_VALUE_LIST : DocCategoryValueUserControl.EDIT_TYPE.ET_SINGLE_VALUE_LIST;
            }
            string dataType = (dataRow.IsNull(FilingCabinetExtraFieldsTDSet.COL_DataType) ? string.Empty : dataRow.DataType).ToLower();
            if (dataType == "number") return DocCategoryValueUserControl.EDIT_TYPE.ET_NUMBER;
            if (dataType == "date") return DocCategoryValueUserControl.EDIT_TYPE.ET_DATE;
            return DocCategoryValueUserControl.EDIT_TYPE.ET_TEXT;
        }
    }
}
