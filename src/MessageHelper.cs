/*
 * Builds an HL7 acknowledgement for a received message and returns it as pipe-delimited text. The
 * one static method fills the MSH header from the caller's routing values and shared constants. It
 * then sets MSA to accept or error, lets an optional callback change the message, and encodes it
 * with a shared parser.
 */
using System;
using NHapi.Base.Parser;
using NHapi.Base.Model;

namespace MediII.Common
{
    public class MessageHelper
    {


        /// <summary>
        /// One parser instance is reused by every call.
        /// </summary>
        private static PipeParser parser = new PipeParser();

        public static string SetACK(string messageType,string trriggerEvent,string messageStruct,string sendingApplication,string sendingFaclity,
            string receiveApplication,string receiveFacility,string oldMessageID,string errMSG="",dynamic ack=null,Action<dynamic> action=null) 
        {
            // A caller's own message is reached dynamically, so missing MSH or MSA members fail
            // only at run time.
            if (ack == null) 
            {
                ack = new NHapi.Model.V24.Message.ACK();
            }
            ack.MSH.MessageType.MessageType.Value = messageType;
            ack.MSH.MessageType.TriggerEvent.Value = trriggerEvent;
            ack.MSH.MessageType.MessageStructure.Value = messageStruct;
            ack.MSH.FieldSeparator.Value = MessageConstant.FieldSeparator;
            ack.MSH.SendingApplication.NamespaceID.Value = sendingApplication;
            ack.MSH.SendingFacility.NamespaceID.Value = sendingFaclity;
            ack.MSH.ReceivingApplication.NamespaceID.Value = receiveApplication;
            ack.MSH.ReceivingFacility.NamespaceID.Value = receiveFacility;
            ack.MSH.EncodingCharacters.Value = MessageConstant.EncodingCharacters;
            ack.MSH.VersionID.VersionID.Value = MessageConstant.VersionID;
            ack.MSH.DateTimeOfMessage.TimeOfAnEvent.SetLongDateWithSecond(DateTime.Now);
            ack.MSH.ProcessingID.ProcessingID.Value = MessageConstant.ProcessingID;
            // Gives each acknowledgement a new control ID of 32 hex digits without hyphens.
            ack.MSH.MessageControlID.Value = Guid.NewGuid().ToString("N");
            // The empty default gives "AA"; any text gives "AE" with that text.
            if (errMSG.Length == 0) 
            {
                ack.MSA.AcknowledgementCode.Value = "AA";
                ack.MSA.MessageControlID.Value = oldMessageID;
            }
            else 
            {
                ack.MSA.AcknowledgementCode.Value = "AE";
                ack.MSA.MessageControlID.Value = oldMessageID;
                ack.MSA.TextMessage.Value = errMSG;
            }
            // The callback runs after all defaults, so what it sets is what gets encoded.
            if (action != null) 
            {
                action(ack);
            }
            return parser.Encode(ack);
        }
    }
}
