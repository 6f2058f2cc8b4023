/*
 * Echoes each test line read from the CSV named by the first argument, then prints the free space
 * reported for the second.
 */
using System;

namespace AccTimeBenchmark
{
    class Program
    {
        public static void Main(string[] args)
        {
            Scenario sc = CSVReader.Read(args[0]);
            foreach (Scenario.TestLine line in sc.TestLines)
            {
                // A row is printed back in input order: the block sizes, X, Y, then the queue
                // depth.
                Console.WriteLine(string.Join(",", line.BlockSizes) + "," + line.X + "," + line.Y + "," + line.QueueDepth);
            }
            Console.WriteLine(DiskOperation.GetHardDiskFreeSpace(args[1]));
        }
    }
}
