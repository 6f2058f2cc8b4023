/*
 * Parses a comma-separated file into a Scenario with one TestLine per line, reading ten integers,
 * two floats and a queue depth from each line.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace AccTimeBenchmark
{
    class CSVReader
    {
        static public Scenario Read(string fileName)
        {
            Scenario sc = new Scenario();
            using StreamReader sr = new StreamReader(File.OpenRead(fileName));
            while (!sr.EndOfStream)
            {
                string curLine = sr.ReadLine();
                string[] data = curLine.Split(',');
                List<int> list = new List<int>();
                // Fields 0 to 12 must exist and parse, or an exception ends the read; fields after
                // 12 are ignored.
                for (int i = 0; i < 10; i++)
                {
                    int tmp = int.Parse(data[i]);
                    // Caps each value at 16777216, so 20000000 becomes 16777216; negative values
                    // pass through unchanged.
                    if (tmp > 16 * 1024 * 1024) tmp = 16 * 1024 * 1024;
                    list.Add(tmp);
                }
                float x = float.Parse(data[10]);
                float y = float.Parse(data[11]);
                int queueDepth = int.Parse(data[12]);
                if(queueDepth>32) queueDepth = 32;
                sc.TestLines.Add(new Scenario.TestLine(list.ToArray(), x, y, queueDepth));
            }
            return sc;
        }
    }
}
