/*
 * Declares the two serialization formats, Binary and Document, as an enum.
 */
#region


#endregion

namespace Lanviro.Utils
{
    #region Format enum

    public enum SerializedFormat
    {
        Binary,
        Document
    }

    #endregion
}
