/*
 * Builds ACK messages with MessageHelper.SetACK and matches the whole pipe-delimited text against
 * a regex. The MSH line must come first, followed by exactly one MSA line, with each segment
 * ending in a carriage return.
 */
using Xunit;

namespace MediII.Common.Tests
{
    public class MessageHelperTests
    {
        /// <summary>
        /// MSH-7 must be a 14-digit timestamp and MSH-8 empty. MSH-10 is a fresh 32-character
        /// lowercase hex ID, not the "MSG001" passed in, which appears in MSA-2 instead.
        /// </summary>
        const string Header = @"^MSH\|\^~\\&\|IIWeb\|IIWeb\|MediII\|MediII\|\d{14}\|\|ACK\^A01\^ACK\|[0-9a-f]{32}\|P\|2\.4\r";

        [Fact]
        public void SetACKAcceptsTheMessage()
        {
            string ack = MessageHelper.SetACK("ACK", "A01", "ACK", MessageConstant.SendingApplication, MessageConstant.SendingFacility,
                MessageConstant.ReceivingApplication, MessageConstant.ReceivingFacility, "MSG001");

            Assert.Matches(Header + "MSA\\|AA\\|MSG001\r$", ack);
        }

        [Fact]
        public void SetACKWithAnErrorGivesAEAndItsText()
        {
            // Passing an error text turns the code into AE and puts the text in MSA-3; without it
            // the code is AA and MSA-3 is left off.
            string ack = MessageHelper.SetACK("ACK", "A01", "ACK", "IIWeb", "IIWeb", "MediII", "MediII", "MSG001", "bad PID");

            Assert.Matches(Header + "MSA\\|AE\\|MSG001\\|bad PID\r$", ack);
        }

        [Fact]
        public void SetACKActionChangesTheMessage()
        {
            // The action's change shows up in the output, so the action runs on the message before
            // it is encoded.
            string ack = MessageHelper.SetACK("ACK", "A01", "ACK", "IIWeb", "IIWeb", "MediII", "MediII", "MSG001",
                action: message => message.MSH.ProcessingID.ProcessingID.Value = "T");

            Assert.Contains("|T|2.4\r", ack);
        }
    }
}
