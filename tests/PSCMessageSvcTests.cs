/*
 * Checks that a replacing batch with no list hides a sender's earlier messages and that unknown
 * senders add nothing, leaving only sender a's single message.
 */
using System.Collections.Generic;
using Xunit;

namespace GarsaVia
{
    public class PSCMessageSvcTests
    {
        [Fact]
        public void GetMessagesReturnsCurrentBatches()
        {
            var svc = new PSCMessageSvc();
            var one = new List<Message> { new Message() };
            svc.SetMessages(new Messages { Sender = "b", MessageList = one });
            svc.SetMessages(new Messages { Sender = "a", MessageList = one });
            svc.SetMessages(new Messages { Sender = "b" });
            Assert.Equal(one, svc.GetMessages(new[] { "b", "x", "a" }).MessageList);
        }
    }
}
