namespace TORLATIX.Tools.Collections
{
    /// <summary>
    /// Type of list change.
    /// </summary>
    public enum FastListChangedType
    {
        /// <summary>
        /// Values follow declaration order from zero, so reordering changes them.
        /// </summary>
        Add,
        Remove,
        Replace,
        Clear
    }
}
