/*
 * Checks that text from LogAdditionalInformation2's Serialize reads back through its string
 * constructor with the same keys and values, and that an empty dictionary stays empty while a null
 * one stays null. It also checks that base-format text, non-XML text, empty text and null all give
 * an instance with both dictionaries null.
 */
namespace TORLANOR.ThermaDataStudio.Tests
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using DataViewerPipelineCommon;
    using Xunit;

    public class LogAdditionalInformation2Tests
    {
        [Fact]
        public void SerializedAlarmSwitchesReadBack()
        {
            var written = new LogAdditionalInformation2
            {
                HighAlarmDisabled = new SerializableConcurrentDictionary<int, bool>(),
                LowAlarmDisabled = new SerializableConcurrentDictionary<int, bool>(),
            };
            written.HighAlarmDisabled[1] = true;
            // Key 7 maps to false, so the read-back must keep entries whose value is false, not
            // only those set to true.
            written.HighAlarmDisabled[7] = false;
            written.LowAlarmDisabled[3] = true;

            var read = new LogAdditionalInformation2(written.Serialize());

            Assert.Equal(2, read.HighAlarmDisabled.Count);
            Assert.True(read.HighAlarmDisabled[1]);
            Assert.False(read.HighAlarmDisabled[7]);
            Assert.Single(read.LowAlarmDisabled);
            Assert.True(read.LowAlarmDisabled[3]);

            // an empty dictionary reads back empty, one left null stays null
            written.HighAlarmDisabled.Clear();
            written.LowAlarmDisabled = null;
            read = new LogAdditionalInformation2(written.Serialize());
            Assert.Empty(read.HighAlarmDisabled);
            Assert.Null(read.LowAlarmDisabled);
        }

        [Fact]
        public void BaseFormatAndUnreadableTextGiveBlankInstance()
        {
            var baseText = new StringWriter();
            new XmlSerializer(typeof(LogAdditionalInformation)).Serialize(baseText, new LogAdditionalInformation());

            // The base type's own XML is in this list, so the derived constructor must accept it
            // as a blank instance rather than throw.
            foreach (string text in new[] { baseText.ToString(), "not xml", string.Empty, null })
            {
                var read = new LogAdditionalInformation2(text);
                Assert.Null(read.HighAlarmDisabled);
                Assert.Null(read.LowAlarmDisabled);
            }

            // the base constructor throws on text that is not its format, for the caller to catch
            Assert.Throws<InvalidOperationException>(() => new LogAdditionalInformation("not xml"));
            // Text from the derived type's Serialize also makes the base constructor throw.
            Assert.Throws<InvalidOperationException>(() => new LogAdditionalInformation(new LogAdditionalInformation2().Serialize()));
        }
    }
}
