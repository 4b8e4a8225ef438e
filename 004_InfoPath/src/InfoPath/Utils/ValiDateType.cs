namespace InfoPath.Utils
{
    /// <summary>
    /// 表单验证类型
    /// </summary>
    public enum ValiDateType
    {
        /// <summary>
        /// Members take implicit values from 0 in order, so inserting one renumbers every later
        /// member.
        /// </summary>
        NotEmpty,//非空验证
        IsInt,//是否整数
        IsNumeric,//是否带点的数值
        IsDateTime,//是否是日期时间
        IsEmail,//是否是EMail
        IsURL,//是否是一个站点地址
        IsMobile,//是否是手机
        IsPostNum,//是否是邮编
        CheckIDCard,//验证身份证号的合法性
        LargeThanTen,//1位小数 
        LessThan,//小于
        LessEqualThan,//小于等于
        MoreThan,//大于
        MoreEqualThan,//大于等于
        isEquals,//等于
        NotEquals,//不等于
        Contain,//包含
        StartsWith,//以某字符串开始
        EndsWith,//以某字符串结尾
        NotMatchRegex,//不满足指定的正则表达式
        MatchRegex,//已匹配指定的正则表达式
        Nothing
    }
}
