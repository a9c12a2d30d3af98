/*
 * Writes game logs into per-session folders. A start-game message sets up a timestamped folder
 * under Log\ and prunes older folders, CreateLog opens a file inside that folder, and the Log
 * methods write lines filtered by LogLevel. One StreamWriter is shared by all write methods and is
 * replaced on each CreateLog call. ConfigLogDir must run before CreateLog, because CreateLog joins
 * the stored folder path with the file name. When LogLevel is None, both folder setup and file
 * creation are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Google.Protobuf;

public class SimpleLog : Singleton<SimpleLog>, IGameMessageReceiver
{   
    /// <summary>
    /// 日志最多保存个数
    /// </summary>
    private const int logMaxCount = 5;

    /// <summary>
    /// 日志输出
    /// </summary>
    private StreamWriter writer;

    public LogLevel LogLevel;

    /// <summary>
    /// 日志文件夹名字
    /// </summary>
    private string baseLogDir;

    /// <summary>
    /// 日志运行时文件夹
    /// </summary>
    private string logBaseDir = @"Log\";
    /// <summary>
    /// Stores baseDir for CreateLog and creates it if needed. Pruning then lists the subfolders of
    /// logBaseDir, not of baseDir, so the new session folder is counted among them.
    /// </summary>
    public void ConfigLogDir(string baseDir)
    {
        if (LogLevel == LogLevel.None)
        {
            return;
        }

        //记录当前日志文件夹
        this.baseLogDir = baseDir;

        //如果日志文件夹不存在
        if (!Directory.Exists(baseDir))
        {
            //就创建
            Directory.CreateDirectory(baseDir);
        }

        //删除旧日志
        //获取文件夹下的所有文件夹
        List<string> directorys = Directory.GetDirectories(logBaseDir).ToList();
        //获取文件夹的DirectoryInfo
        List<DirectoryInfo> directoryInfos = directorys.Select(s => new DirectoryInfo(s)).ToList();

        // Removes the folder with the earliest creation time until at most logMaxCount remain. For
        // example, with 7 folders the two oldest are deleted.
        while (directoryInfos.Count > logMaxCount)
        {
            //找到当前文件最老的文件夹
            var minTime = directoryInfos.Min(d => d.CreationTime);
            //找到最老的文件路径
            DirectoryInfo dirInfo = directoryInfos.Single(d => d.CreationTime == minTime);

            //删除文件夹
            DeleteDirectory(dirInfo.FullName);

            //在列表中清除该路径
            directoryInfos.Remove(dirInfo);
        }
    }

    /// <summary>
    /// Deletes files first, then recurses into subfolders, so the final non-recursive
    /// Directory.Delete only sees an empty folder. Resetting attributes lets read-only files be
    /// deleted.
    /// </summary>
    public void DeleteDirectory(string target_dir)
    {
        //获取文件夹下所有文件
        string[] files = Directory.GetFiles(target_dir);
        //获取文件夹下的所有文件夹
        string[] dirs = Directory.GetDirectories(target_dir);

        foreach (string file in files)
        {
            //设置为普通属性
            File.SetAttributes(file, FileAttributes.Normal);
            //删除文件
            File.Delete(file);
        }

        foreach (string dir in dirs)
        {
            DeleteDirectory(dir);
        }

        //删除文件夹
        Directory.Delete(target_dir, false);
    }

    /// <summary>
    /// 创建日志
    /// </summary>
    /// <param name="file"></param>
    public void CreateLog(string file)
    {
        if (LogLevel == LogLevel.None)
        {
            return;
        }

        //如果不为空说明在输出日志
        if (writer != null)
        {
            //关闭之前的文件
            writer.Close();
        }

        //赋值为新输出的文件
        writer = new StreamWriter(Path.Combine(baseLogDir, file), false);

        //文件自动刷新
        writer.AutoFlush = true;
    }

    public void LogWarn(string text)
    {
        // Each level is enabled when LogLevel is at or above its threshold in the enum's ordering.
        if (LogLevel >= LogLevel.Warning)
            writer.WriteLine(text);
    }

    public void LogFatal(string text)
    {
        if (LogLevel >= LogLevel.Error)
            writer.WriteLine(text);
    }

    public void LogInfo(string text)
    {
        if (LogLevel >= LogLevel.Info)
            writer.WriteLine(text);
    }

    public void LogDebug(string text)
    {
        if (LogLevel >= LogLevel.Debug)
            writer.WriteLine(text);
    }

    public void Close()
    {
        if (writer != null)
        {
            writer.Flush();

            writer.Close();
        }
    }

    public void ReciveMessage(IMessage message)
    {
        // The folder name comes from the local time with a 12-hour hour field, for example
        // 20240105-031522.
        OPCODE_GAME opCode = message.OpCode();
        //如果是开局信号
        if (opCode == OPCODE_GAME.OpStartGame)
        {
            //则配置日志文件，作用于下一局
            Singleton<SimpleLog>.Instance.ConfigLogDir(Path.Combine(logBaseDir, DateTime.Now.ToString("yyyyMMdd-hhmmss")));
        }
    }
}
