/*
 * Writes every log entry from an observable stream, except the "TdsLog" category, to a
 * tab-delimited file in the log directory. The file name starts with a creation timestamp and
 * gains a sanitized project name once a project starts. Starting a later project resets the
 * timestamp and rotates to a fresh file, while renaming only changes the current file's name. At
 * construction a background task deletes files in the directory that are at least seven days old.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.LogFormatters;
using be.cyladex.nbtbase.LogWriters;

namespace be.cyladex.nbtbase;

public class ProsoftFileLogWriter : IDisposable
{
    private readonly object _lock = new();

    private IDisposable _subscriptionToLog;

    private CancellationToken _cancellationToken;
    private readonly string? _logDirectory;
    private DateTime _creationDate;

    private FileLogWriter _fileLogWriter;
    private string? _projectName;
    private bool _hasProject;

    public ProsoftFileLogWriter(string logDirectory, DateTime creationDate,
        IObservable<LogEntry> logStream)
    {
        _logDirectory = logDirectory;
        _creationDate = creationDate;

        LogFormatterAsString = new TabDelimitedLogFormatter();

        _fileLogWriter = new FileLogWriter(logDirectory,GetFileName(null));

        LogWriter = _fileLogWriter;
        _subscriptionToLog = logStream.Where(x => x.Category != "TdsLog")
            .Subscribe(WriteLog);

        _cancellationToken = new CancellationToken();
        Task.Factory.StartNew(CleanOldLogs,
            _cancellationToken, TaskCreationOptions.None, TaskScheduler.Default);
    }

    /// <summary>
    /// The first project renames the date-only file that the constructor opened. Any later
    /// different project starts a new file with a new timestamp. Passing the current name does
    /// nothing, and a blank name before any project also counts as "current" because both are null.
    /// </summary>
    public void StartProject(string projectName)
    {
        projectName = ToSafeProjectName(projectName);
            
        lock (_lock)
        {
            if (projectName == _projectName) return;
                
            if (!_hasProject)
            {
                _fileLogWriter.Rename(GetFileName(projectName));
            }
            else
            {
                _creationDate = DateTime.Now;
                _fileLogWriter.Rotate(GetFileName(projectName));
            }

            _projectName = projectName;
            _hasProject = true;
        }
    }
        
    /// <summary>
    /// Keeps the current timestamp and file contents and changes only the name's project part.
    /// </summary>
    public void RenameProject(string projectName)
    {
        projectName = ToSafeProjectName(projectName);
            
        lock (_lock)
        {
            if (projectName == _projectName) return;

            _fileLogWriter.Rename(GetFileName(projectName));
            _projectName = projectName;
        }
    }

    /// <summary>
    /// The timestamp has the form day-month-year hour.minute.second. A null or empty project gives
    /// the timestamp alone; otherwise a space and the project name are appended.
    /// </summary>
    private string GetFileName(string? projectName)
    {
        var datePart = _creationDate.ToString("dd-MM-yyyy HH.mm.ss");
        return string.IsNullOrEmpty(projectName) ? datePart : (datePart + " " + projectName);
    }

    /// <summary>
    /// Blank input gives null. Otherwise the name is trimmed, each character invalid in file names
    /// becomes '_', and the result is cut to 100 characters. For example, "  a/b " becomes "a_b".
    /// </summary>
    private static string? ToSafeProjectName(string? projectName)
    {
        if (string.IsNullOrWhiteSpace(projectName)) return null;

        var invalidChars = Path.GetInvalidFileNameChars();
        var safeName = new string(projectName.Trim().Select(x => invalidChars.Contains(x) ? '_' : x).ToArray());
            
        if(safeName.Length > 100) safeName = safeName.Substring(0, 100);

        return safeName;
    }
        
    /// <summary>
    /// Uses whole days of age since file creation, so a file 6 days and 23 hours old is kept. Files
    /// that cannot be deleted are skipped.
    /// </summary>
    private void CleanOldLogs() 
    {
        var di = new DirectoryInfo(_logDirectory);
        var oldFiles = di.GetFiles().Select(file => new { file, restTime = DateTime.Now - file.CreationTime })
            .Where(f => f.restTime.Days >= 7).Select(f => f.file);
        foreach (var file in oldFiles)
        {
            try
            {
                file.Delete();
            }
            catch (Exception)
            {
                //ignored
            }
        }
    }
    public void Dispose()
    {
        _subscriptionToLog.Dispose();
        LogWriter.Dispose();
    }

    /// <summary>
    /// Runs on whatever thread the log stream publishes on, and is not guarded by _lock.
    /// </summary>
    private void WriteLog(LogEntry logEntry)
    {
        LogWriter.WriteLog(logEntry, LogFormatterAsString);
    }

    private ILogFormatterAsString LogFormatterAsString { get; set; }
    private ILogWriter LogWriter { get; set; }
}
