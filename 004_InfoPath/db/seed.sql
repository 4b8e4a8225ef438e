-- InfoPath 初始数据：一个管理员、一个应用程序、菜单项和多语言文字。
-- 管理员：用户名 admin，密码 admin123 (明文，与 UserConfig.aspx.cs 写入 Password 的方式相同)。
SET NAMES utf8mb4;

INSERT INTO AD_Corporation (CorporationID, CorporationName, Description, Manager, CreateDate) VALUES ('HQ', '总公司', '', 'admin', '2010-01-01');
INSERT INTO AD_Branch (BranchID, BranchName, CorpID, Description, Manager, CreateDate) VALUES ('WeiFang', '总部', 'HQ', '', 'admin', '2010-01-01');
INSERT INTO AD_Dept (DeptID, DeptName, CorpID, BranchID1, DeptFatherID, Description, Manager, CreateDate) VALUES ('WeiMan', '管理部', 'HQ', 'WeiFang', '0', '', 'admin', '2010-01-01');

INSERT INTO AD_User (UserName, UserCode, Password, CorpID, BranchID, DeptID, Css, Lang, PageSize, PagerButtons, Sex, Position, Mobile, Email, PhoneBuz, PhoneHome, Manager, BirthDay, JionDate,
  IsAdmin, IsBrachMNG, IsDetpMNG, chart, report, search, pic, picDel, fileUpload, fileDownload, fileDel, import, export, notes, Wsdn_TalbeTra_IsPublic)
VALUES ('admin', '0001', 'admin123', 'HQ', 'WeiFang', 'WeiMan', 'Default.css', '1', 20, '1', '男', '管理员', '', '', '', '', '', '1980-01-01', '2010-01-01',
  'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y');

INSERT INTO AD_Application (ApplicationID, ApplicationName, Description, CreateDate) VALUES ('Sys', '系统管理', '', '2010-01-01');
INSERT INTO AD_Role (RoleID, RoleName, RoleLevel, Description) VALUES ('Management', '管理员', 1, '');
INSERT INTO AD_UsersInRoles (RoleID, UserID) VALUES ('Management', 'admin');
INSERT INTO AD_UsersInApplications (UserID, ApplicationID) VALUES ('admin', 'Sys');

-- 菜单：fid=0 为根 (ctype 100 不生成链接)，子项 ctype 0 按 url 链接 (相对于 Inside/LeftTree.aspx)

INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow) VALUES
(1, '系统管理', '', 1, 100, 0, '', '', 'Y', 'N'),
(2, '控制面板', '', 2, 0, 1, '../Admin/Admin.aspx', '', 'Y', 'N'),
(3, '公司', '', 3, 0, 1, '../Admin/Corporation.aspx', '', 'Y', 'N'),
(4, '分公司', '', 4, 0, 1, '../Admin/Branch.aspx', '', 'Y', 'N'),
(5, '部门', '', 5, 0, 1, '../Admin/Dept.aspx', '', 'Y', 'N'),
(6, '用户', '', 6, 0, 1, '../Admin/User.aspx', '', 'Y', 'N'),
(7, '应用程序', '', 7, 0, 1, '../Admin/Application.aspx', '', 'Y', 'N'),
(8, '菜单项', '', 8, 0, 1, '../Inside/TreeItem.aspx', '', 'Y', 'N'),
(9, '多语言', '', 9, 0, 1, '../Language/Language.aspx', '', 'Y', 'N'),
(10, '登录日志', '', 10, 0, 1, '../Admin/ViewLogin.aspx', '', 'Y', 'N'),
(11, '个人设置', '', 11, 0, 1, '../Inside/UserConfig.aspx', '', 'Y', 'N'),
(20, '设计', '', 12, 100, 0, '', '', 'Y', 'N'),
(21, '表单模板', '', 13, 0, 20, '../FormTemplete/TempleteList.aspx', '', 'Y', 'N'),
(22, '工作流', '', 14, 0, 20, '../WorkFlow/WorkFlowList.aspx', '', 'Y', 'N'),
(23, '高级配置', '', 15, 0, 20, '../Include/ADVConfig.aspx', '', 'Y', 'N'),
(24, 'SQL报表', '', 16, 0, 20, '../Include/ReportC.aspx', '', 'Y', 'N'),
(25, '统计图设置', '', 17, 0, 20, '../Include/ChartC.aspx', '', 'Y', 'N'),
(26, 'SQL图表', '', 18, 0, 20, '../Chart/SQLChart.aspx', '', 'Y', 'N'),
(27, '统计图', '', 19, 0, 20, '../Chart/ChartStatic.aspx', '', 'Y', 'N'),
(28, '系统配置', '', 20, 0, 20, '../Include/EsystemConfig.aspx', '', 'Y', 'N'),
(29, '帮助', '', 21, 0, 20, '../Help/allhelp.aspx', '', 'Y', 'N'),
(40, '个人办公', '', 22, 100, 0, '', '', 'Y', 'N'),
(41, '短消息', '', 23, 0, 40, '../Message/Inbox.aspx', '', 'Y', 'N'),
(42, '聊天室', '', 24, 0, 40, '../Chat/ChatRoom.aspx', '', 'Y', 'N');

INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES
(1, 'Sys'),
(2, 'Sys'),
(3, 'Sys'),
(4, 'Sys'),
(5, 'Sys'),
(6, 'Sys'),
(7, 'Sys'),
(8, 'Sys'),
(9, 'Sys'),
(10, 'Sys'),
(11, 'Sys'),
(20, 'Sys'),
(21, 'Sys'),
(22, 'Sys'),
(23, 'Sys'),
(24, 'Sys'),
(25, 'Sys'),
(26, 'Sys'),
(27, 'Sys'),
(28, 'Sys'),
(29, 'Sys'),
(40, 'Sys'),
(41, 'Sys'),
(42, 'Sys');

-- 多语言：每个 Langs.GetLang 读取的键一行 (Vdf 默认 / Vcn 简体 / Vtw 繁体 / Ven 英文 / Vfn / Vja / Vot)
INSERT INTO Util_Lang (keyname, Vdf, Vcn, Vtw, Ven, Vfn, Vja, Vot) VALUES
('adv1', '基本设置', '基本设置', '基本设置', 'Basic', 'Basic', 'Basic', 'Basic'),
('adv2', '自动编号', '自动编号', '自动编号', 'Auto Code', 'Auto Code', 'Auto Code', 'Auto Code'),
('DefaultValue', '默认值', '默认值', '默认值', 'Default', 'Default', 'Default', 'Default'),
('adv3', '选择字段', '选择字段', '选择字段', 'Selection', 'Selection', 'Selection', 'Selection'),
('adv4', '计算字段', '计算字段', '计算字段', 'Calculation', 'Calculation', 'Calculation', 'Calculation'),
('adv5', '主从关联', '主从关联', '主从关联', 'Link', 'Link', 'Link', 'Link'),
('adv6', '其他设置', '其他设置', '其他设置', 'Other', 'Other', 'Other', 'Other'),
('Edit', '编辑', '编辑', '编辑', 'Edit', 'Edit', 'Edit', 'Edit'),
('Add', '添加', '添加', '添加', 'Add', 'Add', 'Add', 'Add'),
('advd1', '角色组', '角色组', '角色组', 'Role Group', 'Role Group', 'Role Group', 'Role Group'),
('advd2', '重复检查', '重复检查', '重复检查', 'Duplicate Check', 'Duplicate Check', 'Duplicate Check', 'Duplicate Check'),
('advd3', '货币类型', '货币类型', '货币类型', 'Currency', 'Currency', 'Currency', 'Currency'),
('advd4', '邮件服务器', '邮件服务器', '邮件服务器', 'SMTP', 'SMTP', 'SMTP', 'SMTP'),
('advd5', '时限(天)', '时限(天)', '时限(天)', 'Time Limit (days)', 'Time Limit (days)', 'Time Limit (days)', 'Time Limit (days)'),
('chart', '图表', '图表', '图表', 'Chart', 'Chart', 'Chart', 'Chart'),
('titSetup', '设置', '设置', '设置', 'Setup', 'Setup', 'Setup', 'Setup'),
('Back', '返回', '返回', '返回', 'Back', 'Back', 'Back', 'Back'),
('controlpanel', '控制面板', '控制面板', '控制面板', 'Control Panel', 'Control Panel', 'Control Panel', 'Control Panel'),
('ID', '编号', '编号', '编号', 'ID', 'ID', 'ID', 'ID'),
('ItemName', '项目名称', '项目名称', '项目名称', 'Item Name', 'Item Name', 'Item Name', 'Item Name'),
('DataTableName', '数据表名', '数据表名', '数据表名', 'Table Name', 'Table Name', 'Table Name', 'Table Name'),
('odr', '排序', '排序', '排序', 'Order', 'Order', 'Order', 'Order'),
('flabel', '标签字段', '标签字段', '标签字段', 'Label Field', 'Label Field', 'Label Field', 'Label Field'),
('fvalue', '数值字段', '数值字段', '数值字段', 'Value Field', 'Value Field', 'Value Field', 'Value Field'),
('ColumnType', '字段类型', '字段类型', '字段类型', 'Column Type', 'Column Type', 'Column Type', 'Column Type'),
('Delete', '删除', '删除', '删除', 'Delete', 'Delete', 'Delete', 'Delete'),
('AddItem', '添加统计项目', '添加统计项目', '添加统计项目', 'Add Item', 'Add Item', 'Add Item', 'Add Item'),
('OrderNum', '排序号', '排序号', '排序号', 'Order No.', 'Order No.', 'Order No.', 'Order No.'),
('ItemBelong', '所属统计', '所属统计', '所属统计', 'Belongs To', 'Belongs To', 'Belongs To', 'Belongs To'),
('CalNote', '统计备注', '统计备注', '统计备注', 'Note', 'Note', 'Note', 'Note'),
('SQLreport', 'SQL报表', 'SQL报表', 'SQL报表', 'SQL Report', 'SQL Report', 'SQL Report', 'SQL Report'),
('btnSearch', '搜索', '搜索', '搜索', 'Search', 'Search', 'Search', 'Search'),
('Print', '打印', '打印', '打印', 'Print', 'Print', 'Print', 'Print'),
('export', '导出', '导出', '导出', 'Export', 'Export', 'Export', 'Export'),
('import', '导入', '导入', '导入', 'Import', 'Import', 'Import', 'Import'),
('Refresh', '刷新', '刷新', '刷新', 'Refresh', 'Refresh', 'Refresh', 'Refresh'),
('S2', '时间搜索', '时间搜索', '时间搜索', 'Date Search', 'Date Search', 'Date Search', 'Date Search'),
('S1', '高级搜索', '高级搜索', '高级搜索', 'Advanced Search', 'Advanced Search', 'Advanced Search', 'Advanced Search'),
('From', '从', '从', '从', 'From', 'From', 'From', 'From'),
('To', '到', '到', '到', 'To', 'To', 'To', 'To'),
('userinfoError', '用户名或密码错误', '用户名或密码错误', '用户名或密码错误', 'Wrong user name or password', 'Wrong user name or password', 'Wrong user name or password', 'Wrong user name or password'),
('SlideShow1', '正在验证用户...', '正在验证用户...', '正在验证用户...', 'Checking user...', 'Checking user...', 'Checking user...', 'Checking user...'),
('SlideShow2', '正在加载设置...', '正在加载设置...', '正在加载设置...', 'Loading settings...', 'Loading settings...', 'Loading settings...', 'Loading settings...'),
('SlideShow3', '正在进入系统...', '正在进入系统...', '正在进入系统...', 'Entering...', 'Entering...', 'Entering...', 'Entering...'),
('willDelete', '确认删除？', '确认删除？', '确认删除？', 'Delete?', 'Delete?', 'Delete?', 'Delete?'),
('lbDay', '日', '日', '日', 'Day', 'Day', 'Day', 'Day'),
('lbMonth', '月', '月', '月', 'Month', 'Month', 'Month', 'Month'),
('lbSqur', '季', '季', '季', 'Quarter', 'Quarter', 'Quarter', 'Quarter'),
('lbYear', '年', '年', '年', 'Year', 'Year', 'Year', 'Year'),
('titGridContent', '记录', '记录', '记录', 'Record', 'Record', 'Record', 'Record'),
('SSSQ', '所属时期', '所属时期', '所属时期', 'Period', 'Period', 'Period', 'Period'),
('IsPublic', '公开', '公开', '公开', 'Public', 'Public', 'Public', 'Public'),
('ViewOneColumn', '单列显示', '单列显示', '单列显示', 'One Column', 'One Column', 'One Column', 'One Column'),
('ViewTwoColumn', '两列显示', '两列显示', '两列显示', 'Two Columns', 'Two Columns', 'Two Columns', 'Two Columns'),
('ViewThreeColumn', '三列显示', '三列显示', '三列显示', 'Three Columns', 'Three Columns', 'Three Columns', 'Three Columns'),
('mustInt', '请输入整数', '请输入整数', '请输入整数', 'Must be an integer', 'Must be an integer', 'Must be an integer', 'Must be an integer'),
('mustDec', '请输入数字', '请输入数字', '请输入数字', 'Must be a number', 'Must be a number', 'Must be a number', 'Must be a number'),
('mustDate', '请输入日期', '请输入日期', '请输入日期', 'Must be a date', 'Must be a date', 'Must be a date', 'Must be a date'),
('OK', '成功', '成功', '成功', 'Done: ', 'Done: ', 'Done: ', 'Done: '),
('BackList', '返回列表', '返回列表', '返回列表', 'Back to List', 'Back to List', 'Back to List', 'Back to List'),
('BackEdit', '返回编辑', '返回编辑', '返回编辑', 'Back to Edit', 'Back to Edit', 'Back to Edit', 'Back to Edit'),
('Upload', '上传', '上传', '上传', 'Upload', 'Upload', 'Upload', 'Upload'),
('ColumnName', '字段名', '字段名', '字段名', 'Column Name', 'Column Name', 'Column Name', 'Column Name'),
('LabelMSG', '显示名称', '显示名称', '显示名称', 'Label', 'Label', 'Label', 'Label'),
('ColumnSize', '字段长度', '字段长度', '字段长度', 'Size', 'Size', 'Size', 'Size'),
('lbSearch', '搜索', '搜索', '搜索', 'Search', 'Search', 'Search', 'Search'),
('titDataGridTemplete', '数据表模板', '数据表模板', '数据表模板', 'Grid Template', 'Grid Template', 'Grid Template', 'Grid Template'),
('addGridTableItem', '添加字段', '添加字段', '添加字段', 'Add Column', 'Add Column', 'Add Column', 'Add Column'),
('TimeRange', '时间范围', '时间范围', '时间范围', 'Time Range', 'Time Range', 'Time Range', 'Time Range'),
('admORG', '组织管理', '组织管理', '组织管理', 'Organization', 'Organization', 'Organization', 'Organization'),
('admData', '数据管理', '数据管理', '数据管理', 'Data', 'Data', 'Data', 'Data'),
('admRole', '权限管理', '权限管理', '权限管理', 'Roles', 'Roles', 'Roles', 'Roles'),
('titCorporation', '公司', '公司', '公司', 'Corporation', 'Corporation', 'Corporation', 'Corporation'),
('titBranch', '分公司', '分公司', '分公司', 'Branch', 'Branch', 'Branch', 'Branch'),
('titDept', '部门', '部门', '部门', 'Department', 'Department', 'Department', 'Department'),
('titUser', '用户', '用户', '用户', 'User', 'User', 'User', 'User'),
('titApplication', '应用程序', '应用程序', '应用程序', 'Application', 'Application', 'Application', 'Application'),
('titTreeItem', '菜单项', '菜单项', '菜单项', 'Menu Items', 'Menu Items', 'Menu Items', 'Menu Items'),
('titFormTemplete', '表单模板', '表单模板', '表单模板', 'Form Template', 'Form Template', 'Form Template', 'Form Template'),
('titRole', '角色', '角色', '角色', 'Role', 'Role', 'Role', 'Role'),
('admOther', '其他', '其他', '其他', 'Other', 'Other', 'Other', 'Other'),
('titHelp', '帮助', '帮助', '帮助', 'Help', 'Help', 'Help', 'Help'),
('titLanguage', '语言', '语言', '语言', 'Language', 'Language', 'Language', 'Language'),
('AdvCfg', '高级配置', '高级配置', '高级配置', 'Advanced', 'Advanced', 'Advanced', 'Advanced'),
('wf', '工作流', '工作流', '工作流', 'Workflow', 'Workflow', 'Workflow', 'Workflow'),
('config', '系统配置', '系统配置', '系统配置', 'Settings', 'Settings', 'Settings', 'Settings'),
('wfrule', '流程规则', '流程规则', '流程规则', 'Workflow Rules', 'Workflow Rules', 'Workflow Rules', 'Workflow Rules'),
('titLogLogin', '登录日志', '登录日志', '登录日志', 'Login Log', 'Login Log', 'Login Log', 'Login Log'),
('ExcelTemplete', 'Excel模板', 'Excel模板', 'Excel模板', 'Excel Template', 'Excel Template', 'Excel Template', 'Excel Template'),
('titChartStatic', '统计图', '统计图', '统计图', 'Statistic Charts', 'Statistic Charts', 'Statistic Charts', 'Statistic Charts'),
('titChart', '图表', '图表', '图表', 'Charts', 'Charts', 'Charts', 'Charts'),
('ApplicationID', '应用程序编号', '应用程序编号', '应用程序编号', 'Application ID', 'Application ID', 'Application ID', 'Application ID'),
('ApplicationName', '应用程序名称', '应用程序名称', '应用程序名称', 'Application Name', 'Application Name', 'Application Name', 'Application Name'),
('Description', '描述', '描述', '描述', 'Description', 'Description', 'Description', 'Description'),
('CreateDate', '创建日期', '创建日期', '创建日期', 'Created', 'Created', 'Created', 'Created'),
('Sum', '共', '共', '共', 'Total ', 'Total ', 'Total ', 'Total '),
('pageinfo', '条，本页', '条，本页', '条，本页', '; this page ', '; this page ', '; this page ', '; this page '),
('pageinfo1', '每页', '每页', '每页', 'Page size', 'Page size', 'Page size', 'Page size'),
('pageinfo2', '条', '条', '条', 'rows', 'rows', 'rows', 'rows'),
('dscApplication', '管理应用程序', '管理应用程序', '管理应用程序', 'Manage applications', 'Manage applications', 'Manage applications', 'Manage applications'),
('addApplication', '添加应用程序', '添加应用程序', '添加应用程序', 'Add Application', 'Add Application', 'Add Application', 'Add Application'),
('btnSubmit', '提交', '提交', '提交', 'Submit', 'Submit', 'Submit', 'Submit'),
('titAddApplication', '应用程序', '应用程序', '应用程序', 'Application', 'Application', 'Application', 'Application'),
('lblApplicationID', '应用程序编号', '应用程序编号', '应用程序编号', 'Application ID', 'Application ID', 'Application ID', 'Application ID'),
('lblApplicationName', '应用程序名称', '应用程序名称', '应用程序名称', 'Application Name', 'Application Name', 'Application Name', 'Application Name'),
('lblLinkMenu', '关联菜单', '关联菜单', '关联菜单', 'Menus', 'Menus', 'Menus', 'Menus'),
('Added', '已添加', '已添加', '已添加', 'Added ', 'Added ', 'Added ', 'Added '),
('Edited', '已修改', '已修改', '已修改', 'Edited ', 'Edited ', 'Edited ', 'Edited '),
('BranchID', '分公司编号', '分公司编号', '分公司编号', 'Branch ID', 'Branch ID', 'Branch ID', 'Branch ID'),
('BranchName', '分公司名称', '分公司名称', '分公司名称', 'Branch Name', 'Branch Name', 'Branch Name', 'Branch Name'),
('CorpID', '公司', '公司', '公司', 'Corporation', 'Corporation', 'Corporation', 'Corporation'),
('dscBranch', '管理分公司', '管理分公司', '管理分公司', 'Manage branches', 'Manage branches', 'Manage branches', 'Manage branches'),
('addBranch', '添加分公司', '添加分公司', '添加分公司', 'Add Branch', 'Add Branch', 'Add Branch', 'Add Branch'),
('IsBrachMNG', '分公司经理', '分公司经理', '分公司经理', 'Branch Manager', 'Branch Manager', 'Branch Manager', 'Branch Manager'),
('CorporationName', '公司名称', '公司名称', '公司名称', 'Corporation Name', 'Corporation Name', 'Corporation Name', 'Corporation Name'),
('dscCorporation', '管理公司', '管理公司', '管理公司', 'Manage corporations', 'Manage corporations', 'Manage corporations', 'Manage corporations'),
('addCorporation', '添加公司', '添加公司', '添加公司', 'Add Corporation', 'Add Corporation', 'Add Corporation', 'Add Corporation'),
('ManagerCorp', '公司负责人', '公司负责人', '公司负责人', 'Manager', 'Manager', 'Manager', 'Manager'),
('DeptID', '部门编号', '部门编号', '部门编号', 'Dept ID', 'Dept ID', 'Dept ID', 'Dept ID'),
('DeptName', '部门名称', '部门名称', '部门名称', 'Dept Name', 'Dept Name', 'Dept Name', 'Dept Name'),
('BranchID1', '所属分公司', '所属分公司', '所属分公司', 'Branch', 'Branch', 'Branch', 'Branch'),
('DeptFatherID', '上级部门', '上级部门', '上级部门', 'Parent Dept', 'Parent Dept', 'Parent Dept', 'Parent Dept'),
('dscDept', '管理部门', '管理部门', '管理部门', 'Manage departments', 'Manage departments', 'Manage departments', 'Manage departments'),
('addDept', '添加部门', '添加部门', '添加部门', 'Add Department', 'Add Department', 'Add Department', 'Add Department'),
('IsDetpMNG', '部门经理', '部门经理', '部门经理', 'Dept Manager', 'Dept Manager', 'Dept Manager', 'Dept Manager'),
('addRole', '添加角色', '添加角色', '添加角色', 'Add Role', 'Add Role', 'Add Role', 'Add Role'),
('RoleID', '角色编号', '角色编号', '角色编号', 'Role ID', 'Role ID', 'Role ID', 'Role ID'),
('RoleName', '角色名称', '角色名称', '角色名称', 'Role Name', 'Role Name', 'Role Name', 'Role Name'),
('lblLinkTable', '关联数据表', '关联数据表', '关联数据表', 'Tables', 'Tables', 'Tables', 'Tables'),
('RoleListsAccessLevel', '权限', '权限', '权限', 'Access', 'Access', 'Access', 'Access'),
('RoleListsAccessLevel1', '级别', '级别', '级别', 'Level', 'Level', 'Level', 'Level'),
('TableID', '数据表', '数据表', '数据表', 'Table', 'Table', 'Table', 'Table'),
('AccessLevel', '权限级别', '权限级别', '权限级别', 'Access Level', 'Access Level', 'Access Level', 'Access Level'),
('Detail', '明细', '明细', '明细', 'Detail', 'Detail', 'Detail', 'Detail'),
('RoleList', '角色权限', '角色权限', '角色权限', 'Role Rights', 'Role Rights', 'Role Rights', 'Role Rights'),
('titAddUser', '用户', '用户', '用户', 'User', 'User', 'User', 'User'),
('UserCode', '用户编号', '用户编号', '用户编号', 'User Code', 'User Code', 'User Code', 'User Code'),
('UserName', '用户名', '用户名', '用户名', 'User Name', 'User Name', 'User Name', 'User Name'),
('Sex', '性别', '性别', '性别', 'Sex', 'Sex', 'Sex', 'Sex'),
('UserPosition', '职位', '职位', '职位', 'Position', 'Position', 'Position', 'Position'),
('Mobile', '手机', '手机', '手机', 'Mobile', 'Mobile', 'Mobile', 'Mobile'),
('Email', '邮箱', '邮箱', '邮箱', 'Email', 'Email', 'Email', 'Email'),
('PhoneBuz', '办公电话', '办公电话', '办公电话', 'Work Phone', 'Work Phone', 'Work Phone', 'Work Phone'),
('PhoneHome', '家庭电话', '家庭电话', '家庭电话', 'Home Phone', 'Home Phone', 'Home Phone', 'Home Phone'),
('BirthDay', '生日', '生日', '生日', 'Birthday', 'Birthday', 'Birthday', 'Birthday'),
('JionDate', '入职日期', '入职日期', '入职日期', 'Join Date', 'Join Date', 'Join Date', 'Join Date'),
('IsAdmin', '管理员', '管理员', '管理员', 'Administrator', 'Administrator', 'Administrator', 'Administrator'),
('pic', '图片', '图片', '图片', 'Pictures', 'Pictures', 'Pictures', 'Pictures'),
('picDel', '删除图片', '删除图片', '删除图片', 'Delete Pictures', 'Delete Pictures', 'Delete Pictures', 'Delete Pictures'),
('Download', '下载', '下载', '下载', 'Download', 'Download', 'Download', 'Download'),
('fileDel', '删除文件', '删除文件', '删除文件', 'Delete Files', 'Delete Files', 'Delete Files', 'Delete Files'),
('report', '报表', '报表', '报表', 'Reports', 'Reports', 'Reports', 'Reports'),
('notes', '评论', '评论', '评论', 'Notes', 'Notes', 'Notes', 'Notes'),
('File', '文件', '文件', '文件', 'Files', 'Files', 'Files', 'Files'),
('UpLeveler', '上级', '上级', '上级', 'Superior', 'Superior', 'Superior', 'Superior'),
('dscUser', '管理用户', '管理用户', '管理用户', 'Manage users', 'Manage users', 'Manage users', 'Manage users'),
('addUser', '添加用户', '添加用户', '添加用户', 'Add User', 'Add User', 'Add User', 'Add User'),
('IndexSHT', '序号', '序号', '序号', 'No.', 'No.', 'No.', 'No.'),
('UserSHT', '用户', '用户', '用户', 'User', 'User', 'User', 'User'),
('CreateSHT', '创建时间', '创建时间', '创建时间', 'Created', 'Created', 'Created', 'Created'),
('EditSHT', '编辑', '编辑', '编辑', 'Edit', 'Edit', 'Edit', 'Edit'),
('AllowPostFalse', '不允许提交', '不允许提交', '不允许提交', 'Posting not allowed', 'Posting not allowed', 'Posting not allowed', 'Posting not allowed'),
('ModeExcel', '表格模式', '表格模式', '表格模式', 'Grid Mode', 'Grid Mode', 'Grid Mode', 'Grid Mode'),
('CreateMore', '批量添加', '批量添加', '批量添加', 'Add Rows', 'Add Rows', 'Add Rows', 'Add Rows'),
('LessLength', '长度不足', '长度不足', '长度不足', 'Too short', 'Too short', 'Too short', 'Too short'),
('Title', '标题', '标题', '标题', 'Title', 'Title', 'Title', 'Title'),
('Loginer', '填写人', '填写人', '填写人', 'User', 'User', 'User', 'User'),
('Date', '日期', '日期', '日期', 'Date', 'Date', 'Date', 'Date'),
('Name', '名称', '名称', '名称', 'Name', 'Name', 'Name', 'Name'),
('Watch', '查看', '查看', '查看', 'View', 'View', 'View', 'View'),
('addChart', '添加图表', '添加图表', '添加图表', 'Add Chart', 'Add Chart', 'Add Chart', 'Add Chart'),
('Chartgen', '图表生成', '图表生成', '图表生成', 'Chart Builder', 'Chart Builder', 'Chart Builder', 'Chart Builder'),
('data', '数据', '数据', '数据', 'Data', 'Data', 'Data', 'Data'),
('Skin', '样式', '样式', '样式', 'Skin', 'Skin', 'Skin', 'Skin'),
('configUser', '个人设置', '个人设置', '个人设置', 'My Settings', 'My Settings', 'My Settings', 'My Settings'),
('Height', '高度', '高度', '高度', 'Height', 'Height', 'Height', 'Height'),
('Width', '宽度', '宽度', '宽度', 'Width', 'Width', 'Width', 'Width'),
('dscTreeItem', '管理菜单项', '管理菜单项', '管理菜单项', 'Manage menu items', 'Manage menu items', 'Manage menu items', 'Manage menu items'),
('Clear', '清除', '清除', '清除', 'Clear', 'Clear', 'Clear', 'Clear'),
('ChartType', '图表类型', '图表类型', '图表类型', 'Chart Type', 'Chart Type', 'Chart Type', 'Chart Type'),
('Vcn', '简体中文', '简体中文', '简体中文', 'Simplified Chinese', 'Simplified Chinese', 'Simplified Chinese', 'Simplified Chinese'),
('Vtw', '繁体中文', '繁体中文', '繁体中文', 'Traditional Chinese', 'Traditional Chinese', 'Traditional Chinese', 'Traditional Chinese'),
('Ven', '英文', '英文', '英文', 'English', 'English', 'English', 'English'),
('Vfn', '法文', '法文', '法文', 'French', 'French', 'French', 'French'),
('Vja', '日文', '日文', '日文', 'Japanese', 'Japanese', 'Japanese', 'Japanese'),
('Vot', '其他', '其他', '其他', 'Other', 'Other', 'Other', 'Other'),
('Vdf', '默认', '默认', '默认', 'Default', 'Default', 'Default', 'Default'),
('Desktop', '桌面', '桌面', '桌面', 'Desktop', 'Desktop', 'Desktop', 'Desktop'),
('titDataGridItem', '数据表字段', '数据表字段', '数据表字段', 'Grid Columns', 'Grid Columns', 'Grid Columns', 'Grid Columns'),
('titHtmlTemplete', 'HTML模板', 'HTML模板', 'HTML模板', 'HTML Template', 'HTML Template', 'HTML Template', 'HTML Template'),
('addTreeItem', '添加菜单项', '添加菜单项', '添加菜单项', 'Add Menu Item', 'Add Menu Item', 'Add Menu Item', 'Add Menu Item'),
('ename', '表名', '表名', '表名', 'Table Name', 'Table Name', 'Table Name', 'Table Name'),
('Url', '链接', '链接', '链接', 'URL', 'URL', 'URL', 'URL'),
('Content', '内容', '内容', '内容', 'Content', 'Content', 'Content', 'Content'),
('Column', '字段', '字段', '字段', 'Columns', 'Columns', 'Columns', 'Columns'),
('Root', '根节点', '根节点', '根节点', 'Root', 'Root', 'Root', 'Root'),
('SelIcon', '选择图标', '选择图标', '选择图标', 'Icon', 'Icon', 'Icon', 'Icon'),
('PassWord', '密码', '密码', '密码', 'Password', 'Password', 'Password', 'Password'),
('PageSize', '每页行数', '每页行数', '每页行数', 'Page Size', 'Page Size', 'Page Size', 'Page Size'),
('changePassword', '修改密码', '修改密码', '修改密码', 'Change Password', 'Change Password', 'Change Password', 'Change Password'),
('again', '再输一次', '再输一次', '再输一次', 'Again', 'Again', 'Again', 'Again'),
('Style', '样式', '样式', '样式', 'Style', 'Style', 'Style', 'Style'),
('PageType', '翻页样式', '翻页样式', '翻页样式', 'Pager Style', 'Pager Style', 'Pager Style', 'Pager Style'),
('home1', '快速导航', '快速导航', '快速导航', 'Quick Links', 'Quick Links', 'Quick Links', 'Quick Links'),
('home4', '日程', '日程', '日程', 'Calendar', 'Calendar', 'Calendar', 'Calendar'),
('BBS', '论坛', '论坛', '论坛', 'Forum', 'Forum', 'Forum', 'Forum'),
('home5', '通讯录', '通讯录', '通讯录', 'Contacts', 'Contacts', 'Contacts', 'Contacts'),
('notify', '通知', '通知', '通知', 'Notices', 'Notices', 'Notices', 'Notices'),
('picpanel', '图片', '图片', '图片', 'Pictures', 'Pictures', 'Pictures', 'Pictures'),
('home2', '短消息', '短消息', '短消息', 'Messages', 'Messages', 'Messages', 'Messages'),
('welcometop', '欢迎使用', '欢迎使用', '欢迎使用', 'Welcome', 'Welcome', 'Welcome', 'Welcome'),
('WorkFlowID', '流程编号', '流程编号', '流程编号', 'Workflow ID', 'Workflow ID', 'Workflow ID', 'Workflow ID'),
('WorkFlowName', '流程名称', '流程名称', '流程名称', 'Workflow Name', 'Workflow Name', 'Workflow Name', 'Workflow Name'),
('WFBegin', '发起', '发起', '发起', 'Start', 'Start', 'Start', 'Start'),
('Auditor', '审批人', '审批人', '审批人', 'Auditor', 'Auditor', 'Auditor', 'Auditor'),
('AuditDate', '审批日期', '审批日期', '审批日期', 'Audit Date', 'Audit Date', 'Audit Date', 'Audit Date'),
('IsPass', '是否通过', '是否通过', '是否通过', 'Passed', 'Passed', 'Passed', 'Passed'),
('AuditMemo', '审批意见', '审批意见', '审批意见', 'Comment', 'Comment', 'Comment', 'Comment'),
('WFBeginURL', '发起页面', '发起页面', '发起页面', 'Start URL', 'Start URL', 'Start URL', 'Start URL'),
('AddWF', '添加工作流', '添加工作流', '添加工作流', 'Add Workflow', 'Add Workflow', 'Add Workflow', 'Add Workflow'),
('CanvasTop', '上边距', '上边距', '上边距', 'Top', 'Top', 'Top', 'Top'),
('CanvasLeft', '左边距', '左边距', '左边距', 'Left', 'Left', 'Left', 'Left'),
('MsgHeight', '标签高度', '标签高度', '标签高度', 'Label Height', 'Label Height', 'Label Height', 'Label Height'),
('FontSize', '字号', '字号', '字号', 'Font Size', 'Font Size', 'Font Size', 'Font Size'),
('Color', '颜色', '颜色', '颜色', 'Color', 'Color', 'Color', 'Color'),
('IsListHide', '列表中隐藏', '列表中隐藏', '列表中隐藏', 'Hide in List', 'Hide in List', 'Hide in List', 'Hide in List'),
('ItemConfigType', '选项类别', '选项类别', '选项类别', 'Option Type', 'Option Type', 'Option Type', 'Option Type'),
('ControlType', '控件类型', '控件类型', '控件类型', 'Control Type', 'Control Type', 'Control Type', 'Control Type'),
('Expression', '表达式', '表达式', '表达式', 'Expression', 'Expression', 'Expression', 'Expression'),
('textboxtype', '文本框类型', '文本框类型', '文本框类型', 'Textbox Type', 'Textbox Type', 'Textbox Type', 'Textbox Type'),
('titEditGridTable', '字段', '字段', '字段', 'Column', 'Column', 'Column', 'Column'),
('dscFormTemplete', '管理表单控件', '管理表单控件', '管理表单控件', 'Manage form controls', 'Manage form controls', 'Manage form controls', 'Manage form controls'),
('FormName', '表单名称', '表单名称', '表单名称', 'Form Name', 'Form Name', 'Form Name', 'Form Name'),
('reGen', '重新生成', '重新生成', '重新生成', 'Regenerate', 'Regenerate', 'Regenerate', 'Regenerate'),
('addFormTemplete', '添加表单模板', '添加表单模板', '添加表单模板', 'Add Form Template', 'Add Form Template', 'Add Form Template', 'Add Form Template'),
('ItemType', '类别', '类别', '类别', 'Type', 'Type', 'Type', 'Type'),
('decimal', '数值', '数值', '数值', 'Number', 'Number', 'Number', 'Number'),
('copy', '复制', '复制', '复制', 'Copy', 'Copy', 'Copy', 'Copy'),
('AccessLevel0', '无权限', '无权限', '无权限', 'None', 'None', 'None', 'None'),
('AccessLevel1', '只读', '只读', '只读', 'Read Only', 'Read Only', 'Read Only', 'Read Only'),
('AccessLevel2', '添加', '添加', '添加', 'Add', 'Add', 'Add', 'Add'),
('AccessLevel3', '本人', '本人', '本人', 'Own', 'Own', 'Own', 'Own'),
('AccessLevel4', '本部门', '本部门', '本部门', 'Own Dept', 'Own Dept', 'Own Dept', 'Own Dept'),
('AccessLevel5', '本分公司', '本分公司', '本分公司', 'Own Branch', 'Own Branch', 'Own Branch', 'Own Branch'),
('AccessLevel6', '部门管理', '部门管理', '部门管理', 'Dept Admin', 'Dept Admin', 'Dept Admin', 'Dept Admin'),
('AccessLevel7', '分公司管理', '分公司管理', '分公司管理', 'Branch Admin', 'Branch Admin', 'Branch Admin', 'Branch Admin'),
('AccessLevel8', '全部', '全部', '全部', 'All', 'All', 'All', 'All');
-- 表格字段 (DataGridTemplete/GridTableAdd.aspx) 的标签
INSERT INTO Util_Lang (keyname, Vdf, Vcn, Vtw, Ven, Vfn, Vja, Vot) VALUES
('IsNull', '可为空', '可为空', '可为空', 'Nullable', 'Nullable', 'Nullable', 'Nullable'),
('Validate', '验证规则', '验证规则', '验证规则', 'Validation Rule', 'Validation Rule', 'Validation Rule', 'Validation Rule'),
('ValiValue', '验证值', '验证值', '验证值', 'Validation Value', 'Validation Value', 'Validation Value', 'Validation Value'),
('BindTable', '数据表', '数据表', '数据表', 'Lookup Table', 'Lookup Table', 'Lookup Table', 'Lookup Table'),
('TextColumn', '显示列', '显示列', '显示列', 'Text Column', 'Text Column', 'Text Column', 'Text Column'),
('ValueColumn', '取值列', '取值列', '取值列', 'Value Column', 'Value Column', 'Value Column', 'Value Column'),
('IsLookup', '查询输入', '查询输入', '查询输入', 'Lookup Input', 'Lookup Input', 'Lookup Input', 'Lookup Input');
-- 写短消息 (Message/addmsg.aspx)
INSERT INTO Util_Lang (keyname, Vdf, Vcn, Vtw, Ven, Vfn, Vja, Vot) VALUES
('msgTo', '收件人', '收件人', '收件人', 'To', 'To', 'To', 'To'),
('msgEncrypt', '加密', '加密', '加密', 'Encrypt', 'Encrypt', 'Encrypt', 'Encrypt'),
('msgIV', '向量', '向量', '向量', 'IV', 'IV', 'IV', 'IV'),
('msgKeyLength', '密码和向量须为8位数字或字母', '密码和向量须为8位数字或字母', '密碼和向量須為8位數字或字母', 'Password and IV must be 8 letters or digits', 'Password and IV must be 8 letters or digits', 'Password and IV must be 8 letters or digits', 'Password and IV must be 8 letters or digits');

-- 高级配置 (Include/ADVConfig.aspx) 修改的货币符号与 SMTP 账号各一行
INSERT INTO TalbeTra_money (mtype) VALUES ('￥');
INSERT INTO TalbeTra_SMTP (name, pass) VALUES ('', '');
-- 系统配置 (Include/EsystemConfig.aspx) 打开时选中第一个选项类别，至少要有一个
INSERT INTO Melvovex_TalbeTra_ConfigType (Melvovex_TalbeTra_Id, Melvovex_TalbeTra_Ctype) VALUES (2, '客户类别');   -- pathedit 的 showlist 跳过 id < 2

-- 表格 (DataGridTemplete)：示例表格 GridDemo 的菜单项、管理员角色的访问级别 8 (全部) 和它的四列；金额 = 数量 * 单价
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow) VALUES (60, '示例表格', 'GridDemo', 25, 21, 40, '', '', 'Y', 'Y');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (60, 'Sys');
INSERT INTO AD_RoleLists (RoleID, TableID, AccessLevel) VALUES ('Management', 60, 8);
INSERT INTO GridTable (Tname, ColumnName, ColumnType, LabelMSG, IsNull, IsHide, IsLookup, ColumnSize, ItemType, ItemConfigType, BindTable, TextColumn, ValueColumn, Validate, ValiValue, Expression, Width, OrderNum) VALUES
('GridDemo', 'title', 'nvarchar', '标题', 'N', 'N', 'N', '50', '', '', '', '', '', 'NotEmpty;;标题不能为空', '', '', 100, 1),
('GridDemo', 'qty', 'int', '数量', 'Y', 'N', 'N', '', '', '', '', '', '', '', '', '', 60, 2),
('GridDemo', 'price', 'decimal', '单价', 'Y', 'N', 'N', '18,2', '', '', '', '', '', '', '', '', 60, 3),
('GridDemo', 'total', 'float', '金额', 'Y', 'N', 'N', '', '', '', '', '', '', '', '', '[qty]*[price]', 60, 4);

-- 工作流：审批单，两步 (部门经理，再由指定人 admin)，管理员角色可以发起
INSERT INTO WorkFlow (WorkFlowID, WorkFlowName, BeginURL) VALUES ('WF01', '审批单', '../DataGridTemplete/GridContentAdd.aspx?mode=add&Tname=GridDemo');
INSERT INTO WorkFlowDetail (WorkFlowID, Position, Auditor, AuditorType, NodeName) VALUES
('WF01', 1, '', '部门经理', '部门审批'),
('WF01', 2, 'admin', '指定人', '复核');
INSERT INTO RoleWFLists (RoleID, WorkFlowID) VALUES ('Management', 'WF01');
-- 首页 (Inside/Home.aspx) 等待审批的工作流实例列表
INSERT INTO Util_Lang (keyname, Vdf, Vcn, Vtw, Ven, Vfn, Vja, Vot) VALUES ('NodeName', '审批节点', '审批节点', '審批節點', 'Step', 'Step', 'Step', 'Step'), ('WFApprove', '审批', '审批', '審批', 'Approve', 'Approve', 'Approve', 'Approve');

-- 服务器图表 (Chart/SingleChart.aspx 默认 ID 1，Chart/CrossTabChart.aspx 默认 ID 2) 及其菜单项 (ctype 301，ename 为图表 ID，fvalue 为页面类型)
INSERT INTO Report_Chart (ID, ChartName, ChartTitle, ChartType, PageType, Palette, BackGradient, BackHatch, BorderlineDash, BackColor, BackImage, Width, Height, SQL1, xField1, CreateDate) VALUES
(1, '菜单项统计', '各菜单组的菜单项数', 'Column', 'Single', 'BrightPastel', 'TopBottom', 'None', 'Solid', '#FFFFFF', '', '600', '400',
 'select f.name as grp, count(*) as items from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name', 'grp', '2010-01-01');
INSERT INTO Report_Chart (ID, ChartName, ChartTitle, ChartType, PageType, Palette, BackGradient, BackHatch, BorderlineDash, BackColor, BackImage, Width, Height, SQL1, xField1, yFields1, seriesGroupByField1, CreateDate) VALUES
(2, '菜单项类型', '各菜单组按类型的菜单项数', 'Column', 'CrossTable', 'BrightPastel', 'TopBottom', 'None', 'Solid', '#FFFFFF', '', '600', '400',
 'select f.name as grp, t.ctype as ctype, count(*) as items from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name, t.ctype', 'grp', 'items', 'ctype', '2010-01-01');
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow, fvalue) VALUES
(121, '菜单项统计', '1', 26, 301, 40, '', '', 'Y', 'N', 'Single'),
(122, '菜单项类型', '2', 27, 301, 40, '', '', 'Y', 'N', 'CrossTable');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (121, 'Sys'), (122, 'Sys');
-- 多系列图表 (Chart/MultiSeriesChart.aspx) 和钻取图表 (Chart/ClickChart.aspx，点击一组看其按类型的明细) 及其菜单项
INSERT INTO Report_Chart (ID, ChartName, ChartTitle, ChartType, PageType, Palette, BackGradient, BackHatch, BorderlineDash, BackColor, BackImage, Width, Height, SQL1, SQL2, SQL3, DetailSQL1, Series1, Series2, SeriesType1, SeriesType2, xField1, xField2, yFields1, yFields2, otherFields1, CreateDate) VALUES
(3, '菜单项与类型', '各菜单组的菜单项数和类型数', 'Column', 'MultiSeries', 'BrightPastel', 'TopBottom', 'None', 'Solid', '#FFFFFF', '', '600', '400',
 'select f.name as grp, count(*) as items from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name', 'select f.name as grp, count(distinct t.ctype) as types from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name', '', '',
 '菜单项数', '类型数', 'Column', 'Line', 'grp', 'grp', 'items', 'types', '', '2010-01-01'),
(4, '菜单项钻取', '点击菜单组看其各类型的菜单项数', 'Column', 'Click', 'BrightPastel', 'TopBottom', 'None', 'Solid', '#FFFFFF', '', '600', '400',
 'select f.name as grp, count(*) as items from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name', '', '', 'select * from (select f.name as grp, t.ctype as ctype, count(*) as items from AD_TreeItem t join AD_TreeItem f on t.fid=f.id group by f.name, t.ctype) d',
 '', '', 'Pie', '', 'grp', '', 'items', '', 'ctype', '2010-01-01');
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow, fvalue) VALUES
(123, '菜单项与类型', '3', 27, 301, 40, '', '', 'Y', 'N', 'MultiSeries'),
(124, '菜单项钻取', '4', 27, 301, 40, '', '', 'Y', 'N', 'Click');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (123, 'Sys'), (124, 'Sys');

-- 表单：Silverlight 表单 请假单 (ctype 11，ename 为数据表名 LeaveForm) 和 Ajax 表单 报销单 (ctype 41，name 即 Aj_Form.FormName)，管理员角色访问级别 8 (全部)
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow) VALUES
(111, '请假单', 'LeaveForm', 28, 11, 40, '', '', 'Y', 'N'),
(112, '报销单', 'Expense', 29, 41, 40, '', '', 'Y', 'N');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (111, 'Sys'), (112, 'Sys');
INSERT INTO AD_RoleLists (RoleID, TableID, AccessLevel) VALUES ('Management', 111, 8), ('Management', 112, 8);
INSERT INTO FormTemplete (FormID, FormName, BgColor) VALUES ('FT01', 'LeaveForm', '#FF356AA0');
INSERT INTO FormTemplete_Controls (FormID, Tname, ControlName, LableMessage, ColumnSize, ColumnType, ControlType, IsNull, Color, DefaultValue, Expression, ControlOpacity, CanvasTop, CanvasLeft, Width, Height, MsgHeight, FontSize) VALUES
('FT01', 'LeaveForm', 'reason', '事由', '50', 'nvarchar', 'LabelText', 'Y', '#FF000000', '', '', 1, 100, 145, 200, 38, 15, 11),
('FT01', 'LeaveForm', 'days', '天数', '', 'int', 'LabelText', 'Y', '#FF000000', '', '', 1, 150, 145, 200, 38, 15, 11);
-- 请假单的数据表，与 SLService/Service1.asmx 的 SaveFormTemplete 按控件所建的相同
CREATE TABLE LeaveForm (ID nvarchar(50) NOT NULL PRIMARY KEY, AppID nvarchar(50), CorpID nvarchar(50), BranchID nvarchar(50), DeptID nvarchar(50), UserID nvarchar(50), CreateDate datetime,
  reason nvarchar(50), days int);
INSERT INTO Aj_Form (FormID, FormName, Tablename, FormScript) VALUES ('AJ01', '报销单', 'Expense', '');

-- 资料表 (CreateTable.DataFormatA1 的表结构)：示例客户表 Customer、它的版式、菜单项 (ctype 1) 和管理员角色的访问级别 8
CREATE TABLE Customer (
  自动编号 int AUTO_INCREMENT UNIQUE NOT NULL,
  ID nvarchar(50) NOT null,
  c1 nvarchar(150) null,
  c2 nvarchar(50) null,
  c3 nvarchar(50) null,
  c4 nvarchar(50) null,
  c5 nvarchar(50) null,
  c6 nvarchar(50) null,
  c7 nvarchar(50) null,
  c8 nvarchar(50) null,
  c9 nvarchar(50) null,
  c10 nvarchar(50) null,
  c11 nvarchar(50) null,
  c12 nvarchar(50) null,
  c13 nvarchar(50) null,
  c14 double null,
  c15 double null,
  c16 double null,
  c17 double null,
  c18 double null,
  c19 double null,
  c20 double null,
  c21 double null,
  c22 datetime null,
  c23 datetime null,
  c24 datetime null,
  c25 datetime null,
  c26 nvarchar(50) null,
  c27 nvarchar(50) null,
  c28 nvarchar(50) null,
  c29 nvarchar(50) null,
  c30 nvarchar(50) null,
  c31 double null,
  c32 double null,
  c33 double null,
  c34 double null,
  lu1 nvarchar(150) null,
  lu2 nvarchar(150) null,
  lu3 nvarchar(150) null,
  lu4 nvarchar(150) null,
  c31i nvarchar(50) null,
  c32i nvarchar(50) null,
  c33i nvarchar(50) null,
  c34i nvarchar(50) null,
  str1 nvarchar(50) null,
  str2 nvarchar(50) null,
  str3 nvarchar(50) null,
  str4 nvarchar(50) null,
  c35 nvarchar(50) null,
  c36 nvarchar(50) null,
  c37 nvarchar(50) null,
  c38 nvarchar(50) null,
  c39 nvarchar(50) null,
  c40 nvarchar(50) null,
  c35i double null,
  c36i double null,
  c37i double null,
  c38i double null,
  c39i double null,
  c40i double null,
  lu5 nvarchar(50) null,
  lu6 nvarchar(50) null,
  lu7 nvarchar(50) null,
  lu8 nvarchar(50) null,
  lu9 nvarchar(50) null,
  lu10 nvarchar(50) null,
  cb1 nvarchar(150) null,
  cb2 nvarchar(150) null,
  cb3 nvarchar(150) null,
  cb4 nvarchar(150) null,
  cb5 nvarchar(150) null,
  ApplicationID nvarchar(20) null,
  CorporationID nvarchar(20) null,
  BranchID nvarchar(20) null,
  UserName nvarchar(50) null,
  DepName nvarchar(50) null,
  Lastdate nvarchar(50) null,
  Checked nvarchar(50) null,
  Checkman nvarchar(50) null,
  Checkdate nvarchar(50) null,
  Checkinfo nvarchar(10) null,
  passed nvarchar(50) null,
  passman nvarchar(50) null,
  passdate nvarchar(50) null,
  passinfo nvarchar(10) null,
  网址 nvarchar(50) Null ,
  邮箱 nvarchar(50) Null ,
  图片 longblob Null ,
  备注 longtext Null );
INSERT INTO TalbeTra_Tabname (tname, c1, c2, c3, c14, c22, w1, i1, w2, i2, w3, i3, w4, i4, w5, i5, w6, i6, w7, i7, w8, i8, w9, i9, w10, i10, w11, i11, w12, i12, w13, i13, w14, i14, w15, i15, w16, i16, w17, i17, w18, i18, w19, i19, w20, i20, w21, i21, w22, i22, w23, i23, w24, i24, w25, i25, w26, i26, w27, i27, w28, i28, w29, i29, w30, i30, w31, i31, w32, i32, w33, i33, w34, i34, w35, i35, w36, i36, w37, i37, w38, i38, w39, i39, w40, i40, icb1, icb2, icb3, icb4, icb5, ilu1, ilu2, ilu3, ilu4, ilu5, ilu6, ilu7, ilu8, ilu9, ilu10, wlu1, wlu2, wlu3, wlu4, wlu5, wlu6, wlu7, wlu8, wlu9, wlu10, sw1, sw2, sw3, sw4) VALUES ('Customer', '客户名称', '联系人', '电话', '金额', '日期', '80', '0', '80', '0', '80', '0', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '0', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '1', '80', '0', '80', '1', '80', '1', '80', '1', '80', '0', '80', '0', '80', '0', '80', '0', '80', '0', '80', '1', '80', '1', '80', '1', '80', '1', '80', '0', '80', '0', '80', '0', '80', '0', '80', '0', '80', '0', '0', '0', '0', '0', '0', '1', '1', '1', '1', '1', '1', '1', '1', '1', '1', '80', '80', '80', '80', '80', '80', '80', '80', '80', '80', '80', '80', '80', '80');
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow) VALUES (70, '客户资料', 'Customer', 26, 1, 40, '', '', 'Y', 'N');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (70, 'Sys');
INSERT INTO AD_RoleLists (RoleID, TableID, AccessLevel) VALUES ('Management', 70, 8);
INSERT INTO Customer (ID, c1, c2, c3, c14, c22, ApplicationID, CorporationID, BranchID, UserName, DepName, Lastdate) VALUES
('C0001', '示例客户', '张三', '0536-1234567', 100, '2010-01-01', 'Sys', 'HQ', 'WeiFang', 'admin', 'WeiMan', '2010-1-1');

-- 首页快速导航的 文件 / 图片 / 通知 (quickdirect.ascx.cs 转到 WelRedi.aspx?Tname=DontDelete_...)：与 Customer 相同的资料表结构、版式、菜单项 (ctype 2/3/6) 和访问级别
CREATE TABLE DontDelete_Files LIKE Customer;
CREATE TABLE DontDelete_Pics LIKE Customer;
CREATE TABLE DontDelete_Notes LIKE Customer;
CREATE TEMPORARY TABLE tabname AS SELECT * FROM TalbeTra_Tabname WHERE tname='Customer';
UPDATE tabname SET id=0, tname='DontDelete_Files', c1='标题', c2='作者', c3='说明', c14='数量';
INSERT INTO TalbeTra_Tabname SELECT * FROM tabname;
UPDATE tabname SET tname='DontDelete_Pics';
INSERT INTO TalbeTra_Tabname SELECT * FROM tabname;
UPDATE tabname SET tname='DontDelete_Notes';
INSERT INTO TalbeTra_Tabname SELECT * FROM tabname;
INSERT INTO AD_TreeItem (id, name, ename, odr, ctype, fid, url, ImgUrl, isCheck, isWorkflow) VALUES
(71, '文件中心', 'DontDelete_Files', 30, 2, 40, '', '', 'Y', 'N'),
(72, '图片中心', 'DontDelete_Pics', 31, 3, 40, '', '', 'Y', 'N'),
(73, '公告通知', 'DontDelete_Notes', 32, 6, 40, '', '', 'Y', 'N');
INSERT INTO AD_TreeInApplication (TreeID, ApplicationID) VALUES (71, 'Sys'), (72, 'Sys'), (73, 'Sys');
INSERT INTO AD_RoleLists (RoleID, TableID, AccessLevel) VALUES ('Management', 71, 8), ('Management', 72, 8), ('Management', 73, 8);

-- 城市查询 (Include/citysearch.aspx，pathedit 的城市选择) 的省份与城市
INSERT INTO Melvovex_TalbeTra_Province (ID, Province) VALUES (1, '山东'), (2, '北京'), (3, '广东');
INSERT INTO Melvovex_TalbeTra_City (ProvinceID, AreaCoding, ZIP, City) VALUES
(1, '0531', '250000', '济南'), (1, '0536', '261000', '潍坊'), (1, '0532', '266000', '青岛'),
(2, '010', '100000', '北京'),
(3, '020', '510000', '广州'), (3, '0755', '518000', '深圳');

-- 记录的历史 (TalbeTra/UserLog.aspx) 的标题和操作列
INSERT INTO Util_Lang (keyname, Vdf, Vcn, Vtw, Ven, Vfn, Vja, Vot) VALUES
('History', '历史记录', '历史记录', '历史记录', 'History', 'History', 'History', 'History'),
('Action', '操作', '操作', '操作', 'Action', 'Action', 'Action', 'Action');
