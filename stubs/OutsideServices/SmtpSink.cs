// Stand-in for a mail server (SMTP, no TLS) on 127.0.0.1: enough of RFC 5321 for System.Net.Mail.SmtpClient
// (EHLO/HELO, AUTH LOGIN/PLAIN accepted as sent, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT). Each mail is kept
// as <mailDir>/<n>.eml: X-Envelope-From / X-Envelope-To lines, then the message as received.
namespace OutsideServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public static class SmtpSink
    {
        static int count;

        public static void Run(int port, string mailDir)
        {
            count = Directory.CreateDirectory(mailDir).GetFiles("*.eml").Length;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Session(client, mailDir));
            }
        }

        static void Session(TcpClient client, string mailDir)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.UTF8);
                var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                string from = null, line;
                var to = new List<string>();
                writer.WriteLine("220 127.0.0.1 OutsideServices SMTP ready");
                while ((line = reader.ReadLine()) != null)
                {
                    var cmd = line.ToUpperInvariant();
                    // Only AUTH is offered and STARTTLS gets 502, so an SmtpClient with EnableSsl
                    // set cannot send through this server, where a real one would switch to TLS.
                    if (cmd.StartsWith("EHLO")) { writer.WriteLine("250-127.0.0.1"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                    else if (cmd.StartsWith("HELO")) writer.WriteLine("250 127.0.0.1");
                    else if (cmd.StartsWith("AUTH LOGIN"))
                    {
                        // The user name and password lines are read and dropped, so any
                        // credentials pass, whereas a real SMTP server checks them and answers 535
                        // when they do not match.
                        if (line.Trim().Length == "AUTH LOGIN".Length) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); }
                        writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine();
                        writer.WriteLine("235 2.7.0 Authentication successful");
                    }
                    else if (cmd.StartsWith("AUTH PLAIN"))
                    {
                        if (line.Trim().Length == "AUTH PLAIN".Length) { writer.WriteLine("334 "); reader.ReadLine(); }
                        writer.WriteLine("235 2.7.0 Authentication successful");
                    }
                    else if (cmd.StartsWith("MAIL FROM:")) { from = line.Substring(10).Trim(); to.Clear(); writer.WriteLine("250 2.1.0 OK"); }
                    else if (cmd.StartsWith("RCPT TO:"))
                    {
                        if (from == null) { writer.WriteLine("503 5.5.1 MAIL first"); continue; }
                        to.Add(line.Substring(8).Trim()); writer.WriteLine("250 2.1.5 OK");
                    }
                    else if (cmd == "DATA")
                    {
                        if (to.Count == 0) { writer.WriteLine("503 5.5.1 RCPT first"); continue; }
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var mail = new StringBuilder("X-Envelope-From: " + from + "\r\nX-Envelope-To: " + string.Join(", ", to) + "\r\n");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            mail.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        var name = Interlocked.Increment(ref count) + ".eml";
                        File.WriteAllText(Path.Combine(mailDir, name), mail.ToString());
                        Console.WriteLine("SMTP mail " + from + " -> " + string.Join(", ", to) + " kept as mail/" + name);
                        from = null; to.Clear();
                        writer.WriteLine("250 2.0.0 OK queued as " + name);
                    }
                    else if (cmd == "RSET") { from = null; to.Clear(); writer.WriteLine("250 2.0.0 OK"); }
                    else if (cmd == "NOOP") writer.WriteLine("250 2.0.0 OK");
                    else if (cmd == "QUIT") { writer.WriteLine("221 2.0.0 Bye"); break; }
                    else writer.WriteLine("502 5.5.2 Command not recognized");
                }
            }
        }
    }
}
