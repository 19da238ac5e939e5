/*
 * Hosts one shared service instance over basic HTTP. The instance keeps the latest message batch
 * for each sender. On request, it merges the stored lists of the named senders, in the order
 * asked, into one reply stamped with this machine's name.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

namespace GarsaVia
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class PSCMessageSvc : IPSCMessageSvc
    {
        /// <summary>
        /// Holds one batch per sender for the life of the single hosted instance, and is locked on
        /// every access.
        /// </summary>
        readonly Dictionary<string, Messages> batches = new Dictionary<string, Messages>();

        public void SetMessages(Messages messages)
        {
            lock (batches)
            {
                // A later batch from the same sender replaces the earlier one instead of adding to
                // it.
                batches[messages.Sender] = messages;
            }
        }

        public Messages GetMessages(IEnumerable<string> messages)
        {
            var reply = new Messages { Sender = Environment.MachineName, DateCreated = DateTime.Now, MessageList = new List<Message>() };
            lock (batches)
            {
                foreach (var sender in messages)
                {
                    // Unknown senders and batches without a list are skipped, so asking for b, x
                    // and a when only a has messages returns just a's.
                    if (batches.TryGetValue(sender, out var batch) && batch.MessageList != null)
                    {
                        reply.MessageList.AddRange(batch.MessageList);
                    }
                }
            }
            return reply;
        }

        static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : "http://localhost:8080/PSCMessageSvc";
            var host = new ServiceHost(new PSCMessageSvc());
            host.AddServiceEndpoint(typeof(IPSCMessageSvc), new BasicHttpBinding(), address);
            host.Open();
            Console.WriteLine(address);
            // Keeps the process, and with it the opened host, running.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
