/*
 * Two exception types for Excel failures, one for creating the Excel instance and one for opening
 * a file. Each overrides Message to return its own stored text, which has a fixed default and can
 * be replaced through the constructor.
 */
using System;

namespace InfoPath.Utils
{
    public class ExceptionExcelCreateInstance : System.Exception
    {
        private string _Message = "创建Excel类实例时错误！";
        public ExceptionExcelCreateInstance() 
        { }
        /// <summary>
        /// The given text is stored only in _Message, not passed to the base exception. Message is
        /// overridden so it reads this field.
        /// </summary>
        public ExceptionExcelCreateInstance(string message)
        {
            _Message = message;
        }
        public override string Message
        {
            get
            {
                return _Message;
            }
        }
    }

    public class ExceptionExcelOpen : System.Exception
    {
        private string _Message = "打开Excel时错误！";
        public ExceptionExcelOpen() 
        { }
        public ExceptionExcelOpen(string message)
        {
            _Message = message;
        }
        public override string Message
        {
            get
            {
                return _Message;
            }
        }
    }
}
