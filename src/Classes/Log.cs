/*
 * Keeps an in-memory, newest-first list of timestamped messages, each tagged error, system or
 * warning. It notifies subscribers through messageComing after each message is added.
 */
using System;
using System.Collections.Generic;

namespace FileRecoveryWizard.Classes
{
    public class Log
    {
        public List<LogMessage> messages;
        public enum LogType
        {
            error = 0,
            system = 1,
            warning = 2,
        }
        private const int max_log = 10000;
        public class LogMessage
        {
            public DateTime date { get; set; }
            public string message { get; set; }
            public LogType logtype { get; set; }
        }

        public Log()
        {
            messages = new List<LogMessage>();
        }

        public event EventHandler messageComing;
        
        /// <summary>
        /// Index 0 always holds the newest message. When the count exceeds max_log, the entry at
        /// index max_log (the oldest at that point) is dropped before inserting, so the list peaks
        /// at 10,001 entries.
        /// </summary>
        public void CreateMessage(string txt, LogType logtype)
        {
            if (messages == null)
                messages = new List<LogMessage>();
            if(messages.Count>max_log)
                messages.RemoveAt(max_log);
            messages.Insert(0, new LogMessage { date = DateTime.Now, logtype = logtype, message = txt });
            if (this.messageComing != null)
            {
                // Handlers get a fresh object as sender and null event args, so they have to read
                // the messages list itself.
                this.messageComing(new object(), null);
            }
        }
    }
}
