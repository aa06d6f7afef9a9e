/*
 * Generates a fixed count of messages and hands each one to subscribers through an event, where a
 * test driver's handler prints its sender, receiver and body. Main wires the driver to the
 * generator before starting it, since messages raised before subscription reach no handler.
 */
using System;
using System.Linq;

namespace MT4Q2
{
    public class Message
    {
        public string toAddr { get; set; }
        public string frAddr { get; set; }
        public string body { get; set; }
    }

    public class MessageStreamTVG : ITVG
    {
        /// <summary>
        /// With no subscribers, start still builds every message but delivers none.
        /// </summary>
        public event Action<Message> sender = null;
        private int numMessages_;
        public MessageStreamTVG(int numMessages)
        {
            numMessages_ = numMessages;
        }

        public void start()
        {
            // A count of zero or less produces nothing; a count of 5 yields bodies "message #0"
            // through "message #4".
            for (int i = 0; i < numMessages_; ++i)
            {
                Message msg = new Message();
                msg.frAddr = "me";
                msg.toAddr = "you";
                msg.body = "message #" + i.ToString();
                if(sender != null)
                    sender(msg);
            }
        }
    }

    public class TestDriver
    {
        public TestDriver(MessageStreamTVG tvg)
        {
            // Subscribing here means the driver must exist before start runs.
            tvg.sender += new Action<Message>(myHandler);
        }
        public void myHandler(Message msg)
        {
            Console.Write("\n  sender: {0}, receiver: {1}, body: {2}", msg.frAddr, msg.toAddr, msg.body);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            // Create the sending message stream test vector generator
            Console.Write("\n  MT4Q2 - Message Streaming TVG");
            Console.Write("\n ===============================\n");
            MessageStreamTVG mtvg = new MessageStreamTVG(5);
            // register the test driver to handle each message from the TVG
            TestDriver td = new TestDriver(mtvg);
            // start the tvg producing messages
            mtvg.start();
            Console.Write("\n\n");
        }
    }
}
