// Stands in for the host's trace (NETDataEngine.IPxCTrace).
using System;
using System.IO;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The trace: each PrintCMask is one line "mask text" on a TextWriter.
    /// </summary>
    public class TraceService : IPxCTrace
    {
        private readonly TextWriter m_writer;

        /// <param name="writer">Where the lines go; Console.Out when null.</param>
        public TraceService(TextWriter writer = null)
        {
            m_writer = writer ?? Console.Out;
        }

        /// <summary>
        /// Writes "mask text" as a line.
        /// </summary>
        public void PrintCMask(MaskFlags mask, string strText)
        {
            lock (m_writer)
            {
                m_writer.WriteLine(mask + " " + strText);
                m_writer.Flush();
            }
        }
    }
}
