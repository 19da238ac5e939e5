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
            var two = new List<Message> { new Message(), new Message() };
            svc.SetMessages(new Messages { Sender = "b", MessageList = two });
            svc.SetMessages(new Messages { Sender = "a", MessageList = two });
            svc.SetMessages(new Messages { Sender = "b" });
            Assert.Equal(two, svc.GetMessages(new[] { "b", "x", "a" }).MessageList);
        }
    }
}
