/*
 * Holds one thread's identifier, its start and end times and a captured stack text, and reports
 * how long the thread ran as the difference of the two times.
 */
using System;
using UnityEngine;

public class LogThreadData
{
    int threadID;
    DateTime beginTime;
    DateTime endTime;
    string stackTrack;

    public LogThreadData()
    {
    }

    public LogThreadData(int threadID, DateTime beginTime, DateTime endTime, string stackTrack)
    {
        this.threadID = threadID;
        this.beginTime = beginTime;
        this.endTime = endTime;
        this.stackTrack = stackTrack;
    }

    public int ThreadID
    {
        set { this.threadID = value; }
        get { return threadID; }
    }

    public DateTime BeginTime
    {
        set { this.beginTime = value; }
        get { return beginTime; }
    }

    public DateTime EndTime
    {
        set { this.endTime = value; }
        get { return endTime; }
    }

    public string StackTrack
    {
        set { this.stackTrack = value; }
        get { return stackTrack; }
    }

    /// <summary>
    /// A default-built instance has both times at DateTime.MinValue and yields TimeSpan.Zero. If
    /// EndTime is two seconds before BeginTime, the result is minus two seconds rather than an
    /// error.
    /// </summary>
    public TimeSpan GetTimeSpan()
    {
        return this.endTime - this.beginTime;
    }
}
