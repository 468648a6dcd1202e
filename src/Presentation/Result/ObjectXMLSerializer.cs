using System.IO;
using System.Xml.Serialization;

namespace EvnoTec.Presentation.Result
{
    /// <summary>
    /// Saves an object to an XML document file and loads it back, with the XmlSerializer.
    /// </summary>
    /// <typeparam name="T">The type of the object</typeparam>
    public static class ObjectXMLSerializer<T> where T : class
    {
        /// <summary>
        /// Loads an object from an XML document file.
        /// Throws when the file does not hold an object of type T.
        /// </summary>
        /// <param name="path">The path of the file</param>
        /// <returns>The loaded object</returns>
        public static T Load(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Saves an object to an XML document file.
        /// </summary>
        /// <param name="serializableObject">The object to save</param>
        /// <param name="path">The path of the file</param>
        public static void Save(T serializableObject, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, serializableObject);
            }
        }
    }
}
