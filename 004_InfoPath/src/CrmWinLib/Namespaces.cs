// 只被引用（using）而不提供类型的命名空间。
namespace CrmWinLib { }
namespace CrmWinLib.StringMethod { }
namespace CrmWinLib.Utils { }
namespace CrmWinLib.General { }
namespace CrmWinLib.Reflection { }
namespace CrmWinLib.ClientControl.PaginationGrid { }
namespace CrmWinWebLib.Services { }
namespace CrmWinWebLib.Common { }
namespace CrmWinWebLib.Config { }
namespace InfoPath.Common { }
namespace ExcelImportLib { }
