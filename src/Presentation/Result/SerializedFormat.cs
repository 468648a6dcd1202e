/*
 * Serialization format choice for results: binary or document.
 */
namespace EvnoTec.Presentation.Result
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
