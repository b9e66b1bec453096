/*
 * The base log extra data that variations such as LogAdditionalInformation2 derive from. The string
 * constructor reads text that XmlSerializer wrote for this type, and throws on any other text so
 * that the caller can try another format.
 */
namespace DataViewerPipelineCommon
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Base class for the extra data kept alongside a log.
    /// </summary>
    public class LogAdditionalInformation
    {
        /// <summary>
        /// Initializes a new instance of the LogAdditionalInformation class.
        /// Parameterless constructor for serialization.
        /// </summary>
        public LogAdditionalInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogAdditionalInformation class from serialized data.
        /// </summary>
        /// <param name="settings">Serialized data</param>
        public LogAdditionalInformation(string settings)
        {
            // This type holds no data of its own, so reading the text checks its format, and
            // text that is not this type's XML throws here.
            using (StringReader textStringReader = new StringReader(settings))
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(LogAdditionalInformation));
                mySerializer.Deserialize(textStringReader);
            }
        }
    }
}
