/*
 * xUnit tests that feed CSV text through temporary files into CSVReader and Program.Main, and
 * query DiskOperation directly. They pin down row parsing, the upper clamps on block size and
 * queue depth, the exceptions for bad rows, and the printed output format.
 */
using System;
using System.IO;
using Xunit;

namespace AccTimeBenchmark
{
    public class Tests
    {
        /// <summary>
        /// Each call makes a fresh temporary file, so tests never share input.
        /// </summary>
        static string WriteRows(string rows)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, rows);
            return fileName;
        }

        [Fact]
        public void MainPrintsEachTestLineThenTheFreeBytes()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Program.Main(new[] { WriteRows("1,2,3,4,5,6,7,8,9,10,0.5,1.5,4\n"), "C:" });
            // Carriage returns are stripped so the expected newline-only text matches on every
            // platform.
            Assert.Equal("1,2,3,4,5,6,7,8,9,10,0.5,1.5,4\n0\n", output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void ReadsEachRowAsATestLine()
        {
            Scenario sc = CSVReader.Read(WriteRows("1,2,3,4,5,6,7,8,9,10,0.5,1.5,4\n8,8,8,8,8,8,8,8,8,8,2,3,1\n"));
            Scenario.TestLine line = sc.TestLines[0];
            Assert.Equal(2, sc.TestLines.Count);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, line.BlockSizes);
            Assert.Equal(new[] { 0.5f, 1.5f }, new[] { line.X, line.Y });
            Assert.Equal(4, line.QueueDepth);
        }

        [Fact]
        public void ClampsBlockSizeAndQueueDepthAboveTheirLimits()
        {
            // The first row checks that 16777217 is cut to 16 MiB (16777216) and 33 to 32; the
            // second shows that a negative depth is not raised.
            Scenario sc = CSVReader.Read(WriteRows("1,2,3,4,5,6,7,8,9,16777217,0,0,33\n1,1,1,1,1,1,1,1,1,1,0,0,-5\n"));
            Assert.Equal(16 * 1024 * 1024, sc.TestLines[0].BlockSizes[9]);
            Assert.Equal(32, sc.TestLines[0].QueueDepth);
            Assert.Equal(-5, sc.TestLines[1].QueueDepth);
        }

        [Fact]
        public void ShortOrNonNumericRowsThrow()
        {
            // Twelve fields instead of thirteen should fail on a missing index, and a letter
            // should fail number parsing.
            Assert.Throws<IndexOutOfRangeException>(() => CSVReader.Read(WriteRows("1,2,3,4,5,6,7,8,9,10,0,0\n")));
            Assert.Throws<FormatException>(() => CSVReader.Read(WriteRows("a,2,3,4,5,6,7,8,9,10,0,0,1\n")));
        }

        [Fact]
        public void TellsFreeBytesOfANamedDriveOnly()
        {
            Assert.True(DiskOperation.GetHardDiskFreeSpace("/") > 0);
            // An unknown drive name is expected to yield zero rather than throw.
            Assert.Equal(0, DiskOperation.GetHardDiskFreeSpace("no such drive"));
        }
    }
}
