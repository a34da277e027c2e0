/*
 * Holds fixed HL7 header values: sending and receiving application and facility, version,
 * processing id and separators.
 */
namespace MediII.Common
{
    /// <summary>
    /// HL7 message header constants.
    /// </summary>
    public class MessageConstant
    {
        /// <summary>
        /// create a new instance
        /// </summary>
        public MessageConstant()
        {
           
        }

        public static readonly string SendingApplication = "IIWeb";
        public static readonly string SendingFacility = "IIWeb";
        public static readonly string ReceivingApplication = "MediII";
        public static readonly string ReceivingFacility = "MediII";
        /// <summary>
        /// The literal is the four characters ^~\&amp;, which HL7 reads as the component,
        /// repetition, escape and subcomponent separators, in that order.
        /// </summary>
        public static readonly string EncodingCharacters = "^~\\&";
        public static readonly string VersionID = "2.4";
        public static readonly string ProcessingID = "P";
        public static readonly string FieldSeparator = "|";
    }
}
