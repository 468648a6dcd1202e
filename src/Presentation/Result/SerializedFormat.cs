using System.Runtime.Serialization.Formatters;

namespace EvnoTec.Presentation.Result
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
