/*
 * A WPF control that shows the progress of a file run: a title, file counts, the current file name
 * and a progress bar. Each public setter queues its UI changes through Dispatcher.BeginInvoke, so
 * worker threads can call it and return at once while the changes run later on the UI thread, in
 * the order queued. The Stop button raises a bubbling routed event that parent elements handle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace ProgressBar
{
    /// <summary>
    /// Interaktionslogik für Progrss.xaml
    /// </summary>
    public partial class Progrss : UserControl
    {

        /// <summary>
        /// Bubbling lets any containing element catch a Stop click without holding a reference to
        /// this control.
        /// </summary>
        public static readonly RoutedEvent StopEvent = EventManager.RegisterRoutedEvent("StopEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Progrss));

        /// <summary>
        /// Forwards to AddHandler/RemoveHandler so handlers can be attached with += or from XAML.
        /// </summary>
        public event RoutedEventHandler StopEventHandler
        {
            add { AddHandler(StopEvent, value); }
            remove { RemoveHandler(StopEvent, value); }
        }

        public Progrss()
        {
            InitializeComponent();
        }

        public void SetProgress(string title, int totalFiles)
        {
            // The call returns before the text changes, so reading the fields right after it can
            // still show the old values.
            Dispatcher.BeginInvoke(
             new Action(
               delegate
               {
                   lblMessage.Text = title;
                   txtTotalFiles.Text = totalFiles.ToString();
               }));
        }
        public void SetProgressProcessCount(string processCount, string currentfile)
        {
            Dispatcher.BeginInvoke(
            new Action(
              delegate
              {
                  txtProcessedFile.Text = processCount;
                  txtCurrentfile.Text = currentfile;
              }));
        }
        public void SetProgressProcessCount(int val, int max, string processCount,
        string currentfile)
        {
            Dispatcher.BeginInvoke(
            new Action(
              delegate
              {
                  txtProcessedFile.Text = processCount;
                  txtCurrentfile.Text = currentfile;
                  // The inner call queues a second dispatcher operation, so the bar moves one
                  // dispatch after the text changes.
                  SetProgress(val, max);
              }));
        }
        public void SetProgressText(string totalFiles, string ProcessedFIles, int val, int max, string processCount,
        string currentfile)
        {
            Dispatcher.BeginInvoke(
            new Action(
              delegate
              {
                  txtProcessedFile.Text = processCount;
                  txtCurrentfile.Text = currentfile;
                  txtProcessLabel.Text = totalFiles;
                  txtProcessLabe2.Text = ProcessedFIles;

                  // With Minimum fixed at 0 the bar fills val/max, e.g. val 3 and max 12 give a
                  // quarter.
                  prog.IsIndeterminate = false;
                  prog.Minimum = 0;
                  prog.Maximum = max;
                  prog.Value = val;
              }));
        }
        public void SetProgress(int val, int max)
        {
            Dispatcher.BeginInvoke(
            new Action(
              delegate
              {
                  prog.IsIndeterminate = false;
                  prog.Minimum = 0;
                  prog.Maximum = max;
                  prog.Value = val;
              }));
        }

        public void SetProgressTextSimple(int val, int max, string text)
        {
            Dispatcher.BeginInvoke(
              new Action(
                delegate
                {
                    lblMessage.Text = text;
                    SetProgress(val, max);
                }));
        }
        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            // Uses the registered StopEvent so that handlers added through StopEventHandler
            // receive it.
            RoutedEventArgs newEventArgs = new
                    RoutedEventArgs(Progrss.StopEvent);
            RaiseEvent(newEventArgs);
        }

        public void Reset()
        {
            Dispatcher.BeginInvoke(
            new Action(
              delegate
              {
                  // Maximum, IsIndeterminate, the title and the count labels keep their values.
                  txtProcessedFile.Text = "";
                  txtCurrentfile.Text = "";
                  prog.Minimum = 0;
                  prog.Value = 0;
              }));
        }
    }
}
