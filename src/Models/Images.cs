namespace EvnoTec.Models
{
    /// <summary>
    /// The images of the item image lists of the tab forms.
    /// </summary>
    public enum Images
    {
        /// <summary>
        /// Values are explicit; keep them stable wherever they are stored or mapped.
        /// </summary>
        OK = 0,
        Warning = 1,
        Error = 2,
        Question = 3,
        Info = 4,
    }
}
