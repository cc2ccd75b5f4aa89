/*
 * Runs a minimal SMTP responder on a background thread for tests that expect the site to send
 * mail. Serve answers each command with a fixed status line and stores each DATA body in Messages.
 * WaitFor polls Messages under the same lock. Dispose stops the listener, which ends the accept
 * loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EVVOZO.Tests
{
    /// <summary>An SMTP server on 127.0.0.1 that accepts every message and keeps its text.</summary>
    public class SmtpListener : IDisposable
    {
        readonly TcpListener listener;
        public readonly List<string> Messages = new List<string>();

        public SmtpListener(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // A background thread, so a thread still blocked in accept does not keep the test
            // process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            // Stopping the listener makes the blocked accept throw, and the empty catch below is
            // how the loop ends.
            try
            {
                while (true)
                {
                    // Clients are served one at a time, so a second connection waits until the
                    // first sends QUIT or closes.
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream, Encoding.UTF8);
                        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 localhost");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string verb = line.Split(' ')[0].ToUpperInvariant();
                            if (verb == "DATA")
                            {
                                writer.WriteLine("354 end with .");
                                // The body is read until a line holding only a dot. Lines are kept
                                // as sent, so a leading dot is not removed.
                                var text = new StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".") text.AppendLine(line);
                                lock (Messages) Messages.Add(text.ToString());
                                writer.WriteLine("250 queued");
                            }
                            else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (Exception) { }   // stopped
        }

        /// <summary>Waits up to the given time for the count of messages to reach n.</summary>
        public bool WaitFor(int n, int milliseconds = 20000)
        {
            // Polls every 100 ms, so the default of 20000 gives 200 checks before returning false.
            for (int waited = 0; waited < milliseconds; waited += 100)
            {
                lock (Messages) if (Messages.Count >= n) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
