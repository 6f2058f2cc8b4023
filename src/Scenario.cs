/*
 * Holds a benchmark scenario as an ordered list of test lines, each pairing block sizes with X, Y
 * and a queue depth.
 */
using System.Collections.Generic;

namespace AccTimeBenchmark
{
    class Scenario
    {
        public List<TestLine> TestLines = new List<TestLine>();

        public class TestLine
        {
            public int[] BlockSizes;
            public float X;
            public float Y;
            public int QueueDepth;

            public TestLine(int[] blockSizes, float x, float y, int queueDepth)
            {
                // The caller's array is stored itself, not a copy, so later changes to it show
                // through.
                BlockSizes = blockSizes;
                X = x;
                Y = y;
                QueueDepth = queueDepth;
            }
        }
    }
}
