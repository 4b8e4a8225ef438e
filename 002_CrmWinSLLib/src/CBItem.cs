/*
 * Holds an ID string and a name string as a pair, filled either through the two-argument
 * constructor or through the CBID and CBName properties.
 */
namespace CrmWinSLLib
{
    public class CBItem
    {
        private string _ID;
        private string _Name;
        public CBItem() { }

        public CBItem(string id, string name)
        {
            CBID = id;
            CBName = name;
        }

        public string CBID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string CBName
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }

}
