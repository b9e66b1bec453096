/*
 * Keeps per-region settings that switch high and low alarms off alongside the base log extra data,
 * and converts it to and from XML text. Serialize writes this derived type. The string constructor
 * reads it back, first as the derived type and then through the base class constructor, and copies
 * each readable property value from whichever object was recovered onto the new instance.
 */
namespace TORLANOR.ThermaDataStudio
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using DataViewerPipelineCommon;

    /// <summary>
    /// Example of creating a variation of the log extra data that adds extra data.
    /// </summary>
    public class LogAdditionalInformation2 : LogAdditionalInformation
    {
        /// <summary>
        /// Initializes a new instance of the LogAdditionalInformation2 class.
        /// Parameterless constructor for serialization.
        /// </summary>
        public LogAdditionalInformation2()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogAdditionalInformation2 class.
        /// Constructor that takes in extra information and deserializes it.
        /// First tries this class. Then tries the parent class. This allows backwards compatiability after adding new properties.
        /// Finally uses reflection to populate any properties that were extracted from either class. This means that the base class or derived classes can change and old data will work.
        /// </summary>
        /// <param name="settings">Serialized data</param>
        public LogAdditionalInformation2(string settings)
        {
            // Null or empty input leaves a blank instance with both alarm dictionaries null.
            if (string.IsNullOrEmpty(settings))
            {
                return;
            }

            using (StringReader textStringReader = new StringReader(settings))
            {
                LogAdditionalInformation old = null;
                XmlSerializer mySerializer = new XmlSerializer(typeof(LogAdditionalInformation2));
                try
                {
                    // Text that does not parse as this type throws here, and the exception is
                    // swallowed so that old stays null and the base format is tried next.
                    old = (LogAdditionalInformation2)mySerializer.Deserialize(textStringReader);
                }
                catch (Exception)
                {
                }

                if (null == old)
                {
                    // try the original class if the above didn't work
                    try
                    {
                        // Any failure in the base class constructor is swallowed too, and if both
                        // attempts fail the instance stays blank.
                        old = new LogAdditionalInformation(settings);
                    }
                    catch (Exception)
                    {
                    }
                }

                // A constructor cannot replace this, so the recovered values are copied onto it
                // property by property.
                if (null != old)
                {
                    // properties exist in both old and new, copy old to new
                    foreach (System.Reflection.PropertyInfo info in this.GetType().GetProperties())
                    {
                        try
                        {
                            // When old is only the base type, reading the two alarm dictionaries
                            // throws and they stay null while shared properties still copy.
                            // Properties that cannot be set are skipped the same way.
                            info.SetValue(this, info.GetValue(old, null), null);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a dictionary of the polys with the setting for whether they have the high alarm disabled
        /// </summary>
        public SerializableConcurrentDictionary<int, bool> HighAlarmDisabled { get; set; }

        /// <summary>
        /// Gets or sets a dictionary of the polys with the setting for whether they have the low alarm disabled
        /// </summary>
        public SerializableConcurrentDictionary<int, bool> LowAlarmDisabled { get; set; }

        /// <summary>
        /// Method to return the serialized object.
        /// </summary>
        /// <returns>The serialized object</returns>
        public string Serialize()
        {
            StringWriter textSerializedString = new System.IO.StringWriter();
            // Serializing as the derived type writes the alarm dictionaries, producing the format
            // that the string constructor tries first.
            XmlSerializer mySerializer = new XmlSerializer(typeof(LogAdditionalInformation2));
            mySerializer.Serialize(textSerializedString, this);
            return textSerializedString.GetStringBuilder().ToString();
        }
    }
}
