/*
 * Plain serializable data for captured log output: each Log holds one message, its stack trace,
 * severity and a timestamp string, and LogsKeeper wraps them in one list so the whole set
 * serializes as one object.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace BriteZa.LogSaver
{
    [Serializable]
    public class Log
    {
        public string Condition;
        public string StackTrace;
        public LogType LogType;
        public string DateTime;

        public Log(string condition, string stackTrace, LogType type, string dateTime)
        {
            Condition = condition;
            StackTrace = stackTrace;
            LogType = type;
            DateTime = dateTime;
        }
    }

    [Serializable]
    public class LogsKeeper
    {
        public List<Log> Logs;

        public LogsKeeper()
        {
            Logs = new List<Log>();
        }
    }

}
