/*
 * Declares an internal contract requiring implementers to expose a readable, writable string ID.
 */
namespace InfoPath.Args
{
    internal interface IGridContentArgs
    {
        #region Property
        string ID { get; set; }
        #endregion
    }
}
