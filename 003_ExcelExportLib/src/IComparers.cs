/*
 * Three comparers order spreadsheet cells, rows and columns by their index field, ascending. None
 * of them looks at any other field.
 */
using System.Collections.Generic;

namespace ExcelExportLib {
	public class CellComparer : IComparer<ExcelCell> {

    public int Compare(ExcelCell x, ExcelCell y) {
      // Returns 1, 0 or -1 by comparing the two index values, so index 2 sorts before index 5, and
      // equal indexes count as equal.
      if(x.index > y.index)
        return 1;
      if(x.index == y.index)
        return 0;
      if(x.index < y.index)
        return -1;
      return 0;
    }
  }

  public class RowComparer : IComparer<ExcelRow> {

    public int Compare(ExcelRow x, ExcelRow y) {
      if(x.index > y.index)
        return 1;
      if(x.index == y.index)
        return 0;
      if(x.index < y.index)
        return -1;
      return 0;
    }
  }

  public class ColumnComparer : IComparer<ExcelColumn> {

    public int Compare(ExcelColumn x, ExcelColumn y) {
      if(x.index > y.index)
        return 1;
      if(x.index == y.index)
        return 0;
      if(x.index < y.index)
        return -1;
      return 0;
    }
  }
}
