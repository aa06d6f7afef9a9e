/*
 * Starts each console program under mono as a child process from its build folder, captures its
 * standard output, requires exit code zero, and matches the text's ending or contents against
 * expected output. A few cases call library types directly instead of starting a process.
 * BlockingQueueTests covers three behaviours: a reader waits until an item arrives, two threads
 * pass items back and forth until they finish, and items leave in first-in-first-out order and
 * clear() empties the queue.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SWTools;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each console program as a user starts it: under Mono, from its own output folder.
    /// </summary>
    public class ProgramTests
    {
        static string run(string name)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", name + ".exe");
            // The folder is found from the test assembly's base directory, three levels up and
            // then into name/bin/debug, so the relative file name in the arguments resolves there.
            psi.WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../" + name + "/bin/debug");
            // Redirecting standard output requires UseShellExecute to be false.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                // Output is read to the end before waiting, so a child that fills the pipe buffer
                // cannot block while the parent waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        [Theory]
        [InlineData("MT1Q4")]
        [InlineData("MT2Q4")]
        public void testSuiteQueryListsLibrariesThenInputFileOnce(string name)
        {
            // EndsWith checks only the tail after the last "=" character, so any banner text
            // before it may vary.
            Assert.EndsWith("=\n\n  TestDriver\n  ProductionCode\n  InputDataFile\n\n", run(name));
        }

        [Fact]
        public void camelCaseChainsKeepTheStartAfterAgain()
        {
            Assert.EndsWith("=\n\n  firstSecond\n  firstSecondThird\n\n", run("MT2Q6"));
        }

        [Theory]
        [InlineData("MT3Q2.RealTest1", "RealTest1")]
        [InlineData("MT3Q2.RealTest2", "RealTest2")]
        public void realTestPassesAlone(string name, string id)
        {
            // Equal demands the whole output, unlike the EndsWith checks.
            Assert.Equal("\n  " + id + " passed\n", run(name));
        }

        [Fact]
        public void driverRunsBothTestsAsProcessesThenThroughReflection()
        {
            // Exactly two pieces means the banner appears once; the part before it comes from
            // process runs and the part after from reflection.
            string[] stages = run("MT3Q2").Split(new[] { "Running Tests invoking Main with reflection" }, StringSplitOptions.None);
            Assert.Equal(2, stages.Length);
            foreach (string stage in stages)
            {
                Assert.Contains("RealTest1 passed", stage);
                Assert.Contains("RealTest2 passed", stage);
            }
        }

        [Fact]
        public void messageStreamReachesTheSubscribedDriver()
        {
            string expected = "";
            // For i from 0 to 4 this builds five lines, each prefixed by a newline and two spaces.
            for (int i = 0; i < 5; ++i)
                expected += "\n  sender: me, receiver: you, body: message #" + i;
            Assert.EndsWith("=\n" + expected + "\n\n", run("MT4Q2"));
        }

        [Fact]
        public void messageStreamWithoutSubscriberRaisesNothing()
        {
            // Record.Exception returns null when nothing is thrown, so start() with no subscriber
            // must complete quietly.
            Assert.Null(Record.Exception(() => new MT4Q2.MessageStreamTVG(5).start()));
        }

        [Fact]
        public void abstractTestListsEveryBrotherAndPasses()
        {
            Assert.EndsWith("\n    Chico\n    Groucho\n    Gummo\n    Harpo\n    Zeppo\n\n  there are 5 brothers so test passes\n\n", run("MT4Q5"));
        }

        [Fact]
        public void linqQueryKeepsPositivesInOrder()
        {
            // The trailing space after 37 is part of the expected line.
            Assert.Contains("\n  1 1 16 27 37 \n", run("MT4Q6"));
        }

        [Fact]
        public void creatorReturnsANewRealTest2EachCall()
        {
            MT3Q2.ITest first = MT3Q2.Test2.Creator.CreateInstance();
            MT3Q2.ITest second = MT3Q2.Test2.Creator.CreateInstance();
            Assert.NotSame(first, second);
            foreach (MT3Q2.ITest t in new[] { first, second })
            {
                Assert.True(t.test());
                Assert.Equal("RealTest2", t.id());
            }
        }
    }

    public class BlockingQueueTests
    {
        [Fact]
        public void blockedReaderGetsItemEnqueuedLater()
        {
            BlockingQueue<string> q = new BlockingQueue<string>();
            string got = null;
            Thread reader = new Thread(() => got = q.deQ());
            reader.IsBackground = true;
            reader.Start();
            // A false Join after 200 ms means the reader is still blocked in deQ on the empty
            // queue.
            Assert.False(reader.Join(200));
            q.enQ("late");
            Assert.True(reader.Join(5000));
            Assert.Equal("late", got);
        }

        [Fact]
        public void readersAnsweringEachOtherNeverMissAnItem()
        {
            BlockingQueue<int> requests = new BlockingQueue<int>();
            BlockingQueue<int> replies = new BlockingQueue<int>();
            // The asker waits for each reply before sending the next request, so each queue swings
            // between empty and one item 500000 times. A lost wakeup would stall both threads, and
            // Join would then time out.
            Thread echo = new Thread(() => { for (int i = 0; i < 500000; ++i) replies.enQ(requests.deQ()); });
            echo.IsBackground = true;
            echo.Start();
            Thread asker = new Thread(() => { for (int i = 0; i < 500000; ++i) { requests.enQ(i); replies.deQ(); } });
            asker.IsBackground = true;
            asker.Start();
            Assert.True(asker.Join(60000));
        }

        [Fact]
        public void itemsLeaveInOrderAndClearEmpties()
        {
            BlockingQueue<int> q = new BlockingQueue<int>();
            q.enQ(1);
            q.enQ(2);
            q.enQ(3);
            Assert.Equal(3, q.size());
            Assert.Equal(1, q.deQ());
            Assert.Equal(2, q.deQ());
            // After two deQ calls one item remains; clear removes it, leaving a size of 0.
            q.clear();
            Assert.Equal(0, q.size());
        }
    }
}
