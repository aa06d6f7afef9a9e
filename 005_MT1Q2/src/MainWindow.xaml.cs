/*
 * Searches a folder tree for files matching a wildcard pattern on a background thread and lists
 * the results. The click handler stores the path and pattern, clears the list and starts the
 * worker, which recurses depth-first through subfolders and sends each line back through the
 * dispatcher.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Threading;

namespace MT1Q2
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private string path_;
        private string pattern_;
        private Action<string> callee;

        public MainWindow()
        {
            InitializeComponent();
            callee = addFileName;
        }

        private void addFileName(string name) 
        {
            filesListBox.Items.Add(name);
        }

        private void ThreadProc(object path)
        {
            try
            {
                // The pattern was stored before the thread started.
                string[] files = Directory.GetFiles(path as string, pattern_);
                if (files.Length == 0)
                {
                    DispatchToUIThread(path + " - no files matched pattern");
                }
                foreach (string filename in files)
                {
                    DispatchToUIThread(System.IO.Path.GetFileName(filename));
                }
                string[] dirs = Directory.GetDirectories(path as string);
                foreach (string dir in dirs)
                {
                    ThreadProc(dir);
                }
            }
            catch
            {
                // Any failure here skips the rest of this folder. A subfolder's failure is caught
                // by its own call, so the parent carries on.
                DispatchToUIThread("could not open " + path);
            }
        }
        private void DispatchToUIThread(string arg)
        {
            object[] parameters = new object[] { arg };
            // Invoke waits for the UI thread to add the item, so items appear in search order.
            this.Dispatcher.Invoke(callee, parameters);
        }

        private void findButton_Click(object sender, RoutedEventArgs e)
        {
            path_ = pathTextBox.Text;
            pattern_ = patternTextBox.Text;
            filesListBox.Items.Clear();
            Thread thread = new Thread(new ParameterizedThreadStart(ThreadProc));
            thread.Start(path_);
        }
    }
}
