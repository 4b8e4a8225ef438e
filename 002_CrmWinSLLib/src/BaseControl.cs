/*
 * Abstract base that holds a control's identifying strings plus its position and size, exposed as
 * read-write properties that simply store and return the fields, with no validation or change
 * notification.
 */
using System.Windows;

namespace CrmWinSLLib
{
    /// <summary>
    /// Declares no abstract members, so it exists only to be subclassed; instances always come from
    /// derived types.
    /// </summary>
    public abstract class BaseControl
    {
        private string _controlID;
        private string _controlName;
        private string _controlType;
        private string _message;

        private double _top;
        private double _left;
        private double _width;
        private double _height;

        #region // Constructor
        /// <summary>
        /// Leaves every string null and every double 0, so callers using this form must set the
        /// properties afterwards.
        /// </summary>
        public BaseControl() 
        {
        }

        /// <summary>
        /// Copies each argument unchanged into its field; all four geometry arguments are doubles,
        /// so passing top and left in the wrong order still compiles.
        /// </summary>
        public BaseControl(string controlID, string controlName, string controlType, string message, double top, double left, double width, double height)
        {
            this._controlID = controlID;
            this._controlName = controlName;
            this._controlType = controlType;
            this._message = message;

            this._top = top;
            this._left = left;
            this._width = width;
            this._height = height;
        }
      
        #endregion
        #region //Property

        public string ControlID
        {
            get { return _controlID; }
            set { _controlID = value; }
        }

        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }

        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Setters accept any double, including negative, NaN or infinity; no range is enforced
        /// here.
        /// </summary>
        public double Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public double Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public double Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public double Height
        {
            get { return _height; }
            set { _height = value; }
        }

        #endregion
    }
}
