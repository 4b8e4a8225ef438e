/*
 * Enumerations list the choices for cell backgrounds, cell value types, date kinds, fonts, borders
 * and alignment. Some member names are written as they stand as spreadsheet attribute text by the
 * Utils writer helpers, so renaming a member changes the output.
 */
namespace ExcelExportLib {
  
  /// <summary>
  /// None is the first member and so the default, which WriteExcelAttribute treats like null and
  /// never writes.
  /// </summary>
  public enum eBackgroundPattern {
    None,
    Solid,
    Gray75,
    Gray50,
    Gray25,
    Gray125,
    Gray0625,
    HorzStripe,
    VertStripe,
    ReverseDiagStripe,
    DiagStripe,
    DiagCross,
    ThickDiagCross,
    ThinHorzStripe,
    ThinVertStripe,
    ThinReverseDiagStripe,
    ThinDiagStripe,
    ThinHorzCross,
    ThinDiagCross
  }

  public enum eCellType {
    Date,
    DateTime,
    Time,
    String,
    Number,
    Percent,
    HyperLink
  }

  public enum eDateType {
    Date,
    DateTime,
    Time
  }

  public enum eFontFamily {
    Automatic,
    Decorative,
    Modern,
    Roman,
    Script,
    Swiss
  }
  
  public enum eFontUnderline {
    None,
    Single,
    Double,
    SingleAccounting,
    DoubleAccounting
  }

  public enum eFontVerticalAlign {
    None,
    Subscript,
    Superscript
  }

  /// <summary>
  /// None comes last here, so the default value is Left, and WriteExcelAttribute writes every
  /// member, None included.
  /// </summary>
  public enum eBorderPosition {
    Left,
    Top,
    Right,
    Bottom,
    None
  }

  /// <summary>
  /// None is the default member, so WriteExcelAttribute skips it as it does null.
  /// </summary>
  public enum eBorderStyle {
    None,
    Continuous,
    Dash,
    Dot,
    DashDot,
    DashDotDot
  }

  /// <summary>
  /// Stored as a byte; its values run from 0 for Hairline to 3 for Thick.
  /// </summary>
  public enum eBorderWeight : byte {
    Hairline,
    Thin,
    Medium,
    Thick
  }

  public enum eHorizontalAlignment {
    Automatic,
    Right,
    Left,
    Center,
    Fill,
    Justify,
    CenterAcrossSelection,
    Distributed,
    JustifyDistributed
  }

  public enum eVerticalAlignment {
    Automatic,
    Bottom,
    Top,
    Center,
    Justify,
    Distributed,
    JustifyDistributed
  }
}
