using System;
using System.IO;
using System.Threading;
using System.Windows;
using ProgressBar;
namespace Example
{
    /// <summary>
    /// A host's part: puts a Progrss into a window and walks a folder's files on a worker thread.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ".";
            Progrss progress = new Progrss();
            Window window = new Window { Title = "ProgressBar example", Width = 400, SizeToContent = SizeToContent.Height, Content = progress };
            CancellationTokenSource stop = new CancellationTokenSource();
            progress.StopEventHandler += delegate { stop.Cancel(); };

            Thread worker = new Thread(
            delegate()
            {
                string[] files = Directory.GetFiles(folder);
                progress.SetProgress("Files in " + folder, files.Length);
                progress.SetProgressText("Total files:", "Processed:", 0, files.Length, "0", "");
                for (int i = 0; i < files.Length && !stop.IsCancellationRequested; i++)
                {
                    Thread.Sleep(100); // stands in for the host's work on the file
                    progress.SetProgressProcessCount(i + 1, files.Length, (i + 1).ToString(), files[i]);
                }
                // Called from this thread, Reset is queued after the last update it must clear.
                if (stop.IsCancellationRequested)
                    progress.Reset();
                else
                    progress.SetProgressTextSimple(files.Length, files.Length, "Done: " + folder);
            });
            worker.IsBackground = true;
            window.Loaded += delegate { worker.Start(); };
            new Application().Run(window);
        }
    }
}
