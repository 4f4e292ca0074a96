namespace Sage.Simply.Common.Interfaces
{
    /// <summary>
    /// Defined possible results for progress reporting.
    /// </summary>
    public enum ProgressResult
    {
        /// <summary>
        /// Success is 0, so a ProgressResult that was never assigned reads as Success. A process
        /// that has not finished cannot be told apart from one that succeeded by this value alone.
        /// </summary>
        Success,
        /// <summary>
        /// Failure means the process finished and did not succeed. It is kept separate from Aborted
        /// so callers can report the two outcomes differently.
        /// </summary>
        Failure,
        /// <summary>
        /// In the example, Aborted is returned by the caller after it sees IsAborted; the process
        /// does not have to return it itself. The caller stops polling on Success, Failure or
        /// Aborted, so any of them must only be given once the process has ended or stopped.
        /// Callers should check IsAborted while the thread is alive and read Result only after it
        /// ends. SetProgress takes an index, so one implementer can report on several tasks. The
        /// progress value is generally a percentage from 0 to 100.
        /// </summary>
        Aborted
    }

    /// <summary>
    /// Entities that implement this interface can report on their progresses.
    /// </summary>
    /// <example> 
    /// This example shows how to get the progress status during the processing.
    /// This enables a user to stop processes in mid-course.
    /// <code>
    /// using System;
    /// using System.Threading;
    /// using Sage.Simply.Common.Interfaces;
    /// 
    /// class Program
    /// {
    ///     private static Thread backgroundThread;
    ///     private static bool threadResult;
    /// 
    ///     static void Main(string[] args)
    ///     {
    ///         TestRunner runner = new TestRunner();
    /// 
    ///         backgroundThread = new Thread(delegate() { threadResult = runner.Run(); });
    /// 
    ///         backgroundThread.Start();
    ///         while (true)
    ///         {
    ///             switch (CheckProgessResult(backgroundThread, runner))
    ///             {
    ///                 case ProgressResult.Success:
    ///                 case ProgressResult.Failure:
    ///                     Console.WriteLine("Processing ends ({0}). Result: {1}", backgroundThread.IsAlive, threadResult);
    ///                     return;
    ///                 case ProgressResult.Aborted:
    ///                     Console.WriteLine("User aborted the processing.");
    ///                     return;
    ///                 default:
    ///                 break;
    ///             }
    ///         }
    ///     }
    /// 
    ///     public static ProgressResult CheckProgessResult(Thread processingThread, IProgress process)
    ///     {
    ///         if (!processingThread.IsAlive)
    ///             return process.Result;
    /// 
    ///         if (process.IsAborted)
    ///         {
    ///             if (processingThread.IsAlive)
    ///                 processingThread.Abort();
    ///             return ProgressResult.Aborted;
    ///         }
    /// 
    ///         return process.Result;
    ///     }
    /// }
    /// 
    /// public class TestRunner : IProgress
    /// {
    ///     public void SetProgress(int index, int progress)
    ///     {
    ///          Console.WriteLine("Process {0}'s progress: {1}", index, progress);
    ///     }
    /// 
    ///     public bool IsAborted
    ///     {
    ///         get { return false; }
    ///     }
    /// 
    ///     public ProgressResult Result
    ///     {
    ///         get { return ProgressResult.Success; }
    ///     }
    /// 
    ///     public bool Run()
    ///     {
    ///         Console.WriteLine("Task 1 is starting.");
    ///         SetProgress(1, 0);
    ///         System.Threading.Thread.Sleep(1000);
    ///         SetProgress(1, 20);
    ///         System.Threading.Thread.Sleep(1000);
    ///         SetProgress(1, 40);
    ///         System.Threading.Thread.Sleep(5000);
    ///         SetProgress(1, 60);
    ///         System.Threading.Thread.Sleep(1000);
    ///         SetProgress(1, 80);
    ///         System.Threading.Thread.Sleep(1000);
    ///         SetProgress(1, 100);
    ///         Console.WriteLine("Task 1 is complete.");
    /// 
    ///         return true;
    ///     }
    /// }
    /// </code>
    /// </example>
    public interface IProgress
    {
        /// <summary>
        /// Gets whether the process has been aborted.
        /// </summary>
        bool IsAborted { get; }

        /// <summary>
        /// Gets the result of the process. Must not be called while the process is undergoing.
        /// </summary>
        ProgressResult Result { get; }

        /// <summary>
        /// Reports on a process' progress.
        /// </summary>
        /// <param name="index">A process' identifier.</param>
        /// <param name="progress">A value indicating the progress (generally in percentage).</param>
        void SetProgress(int index, int progress);
    }
}
