/*
 * Checks the CIP communication messages. Transaction requests are built with each kind of object
 * address and the response with status codes. The session messages are connect, abort, disconnect,
 * subscribe and unsubscribe. Each message passes Verify and keeps its values through an XML round
 * trip, while a request without an address fails Verify.
 */
using System;
using System.Linq;
using Fdt.Communication;
using Fdt.Communication.Cip;
using Fdt.Dtm.Network.Cip;
using Xunit;

namespace Fdt.Cip.Tests
{
    public class MessageTests
    {
        [Fact]
        public void TransactionRequestsAndResponse_VerifyAndSurviveARoundTrip_ARequestWithoutAddressFails()
        {
            // The three requests use the three address forms: an ObjectId, a symbolic tag and raw
            // EPath bytes. Service codes are given either by name or as the raw byte 0x4C, and
            // only r2 carries transaction data.
            var requests = new[] {
                new CipTransactionRequest("r1", CipTransactionRequest.ServiceCodes.GetAttributeSingle, new ObjectAddress(new ObjectId(1, 1, 7))),
                new CipTransactionRequest("r2", 0x4C, new ObjectAddress("Program:Main.Tag1")) { TransactionData = new byte[] { 1, 0 } },
                new CipTransactionRequest("r3", CipTransactionRequest.ServiceCodes.Reset, new ObjectAddress(new byte[] { 0x20, 0x01, 0x24, 0x01 })) };

            // Each request is verified before it is round-tripped. ToArray runs this once, since
            // without it each Select below would repeat the verification and the round trips.
            var read = requests.Select(request => { request.Verify(); return Xml.RoundTrip(request); }).ToArray();

            Assert.Equal(new[] { "r1", "r2", "r3" }, read.Select(r => r.Id));
            // The named codes GetAttributeSingle and Reset are expected to read back as 14 and 5.
            Assert.Equal(new byte[] { 14, 0x4C, 5 }, read.Select(r => r.ServiceCode));
            // The ObjectId's first argument is read back as Class and its third as Attribute.
            Assert.Equal((ushort)1, read[0].Address.OId.Class);
            Assert.Equal((byte?)7, read[0].Address.OId.Attribute);
            Assert.Equal("Program:Main.Tag1", read[1].Address.SymbolicAddress);
            // A symbolic address leaves OId null.
            Assert.Null(read[1].Address.OId);
            Assert.Equal(new byte[] { 1, 0 }, read[1].TransactionData);
            Assert.Equal(new byte[] { 0x20, 0x01, 0x24, 0x01 }, read[2].Address.EPath);

            var noAddress = new CipTransactionRequest("r4", CipTransactionRequest.ServiceCodes.GetAttributesAll);
            // The constructor without an address leaves it null. Verify throws, and the message
            // names the missing Address.
            Assert.Contains("Address", Assert.Throws<InvalidOperationException>(noAddress.Verify).Message);

            var reference = Guid.NewGuid();
            // The response carries an empty data array, which must come back as empty rather than
            // null.
            var response = new CipTransactionResponse(reference, 0x8E, new byte[0], 0x1F, new ushort[] { 0x0105 });
            response.Verify();
            var readResponse = Xml.RoundTrip(response);
            Assert.Equal((reference, (byte)0x8E, (byte)0x1F), (readResponse.CommunicationReference, readResponse.ReplyServiceCode, readResponse.GeneralStatus));
            Assert.Equal(new ushort[] { 0x0105 }, readResponse.ExtendedStatus);
            Assert.Empty(readResponse.TransactionData);
        }

        [Fact]
        public void SessionMessages_VerifyAndKeepTheirReferencesThroughARoundTrip()
        {
            var tag = Guid.NewGuid();
            var reference = Guid.NewGuid();
            // ForwardOpenRequest is a caller type. RoundTrip builds its serializer from the
            // value's runtime type, so the derived type needs no known-type entry.
            var connect = new ForwardOpenRequest(tag, new TargetAddress(new EtherNetIPNodeAddress("192.0.2.10"), new byte[] { 1, 0 }));
            connect.Verify();
            var readConnect = Xml.RoundTrip(connect);
            Assert.Equal(tag, readConnect.DtmSystemTag);
            // The EtherNet/IP address text survives inside the connection path.
            Assert.Equal("192.0.2.10", readConnect.ConnectionPath.NodeAddress.DeviceAddress);

            var abort = new CipAbortMessage(reference, new FdtList<AbortDetails> { new AbortDetails() });
            abort.Verify();
            var readAbort = Xml.RoundTrip(abort);
            Assert.Equal(reference, readAbort.CommunicationReference);
            // The single AbortDetails entry survives the round trip.
            Assert.Single(readAbort.Details);

            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipDisconnectRequest(reference)));
            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipDisconnectResponse(reference)));
            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipSubscribeRequest(reference)));
            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipSubscribeResponse(reference)));
            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipUnsubscribeRequest(reference)));
            Assert.Equal(reference, ReferenceAfterRoundTrip(new CipUnsubscribeResponse(reference)));
        }

        /// <summary>
        /// dynamic lets one helper take six message types with no shared base named here. Verify
        /// and CommunicationReference are bound at run time.
        /// </summary>
        static Guid ReferenceAfterRoundTrip(dynamic message)
        {
            message.Verify();
            // Even with T as object, the serializer uses the message's runtime type. The copy is
            // read as dynamic to reach its CommunicationReference.
            return ((dynamic)Xml.RoundTrip<object>(message)).CommunicationReference;
        }
    }
}
