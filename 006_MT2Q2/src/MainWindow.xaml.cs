/*
 * Searches a folder tree for files whose text contains a typed pattern and lists the results in a
 * list box. A button click copies the folder and pattern from two text boxes and starts a new
 * thread on the folder, which walks subfolders depth-first. Every match name, error message and
 * status line goes through DispatchToUIThread, which runs addFileName on the UI thread, where the
 * list box has to be changed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Threading;
using System.IO;

namespace MT2Q2
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        string path_;
        string pattern_;
        /// <summary>
        /// Built once in the constructor and reused for every dispatched message.
        /// </summary>
        Action<string> callee;

        public MainWindow()
        {
            InitializeComponent();
            callee = new Action<string>(addFileName); 
        }

        void addFileName(string name)
        {
            listBox1.Items.Add(name);
        }

        private void ThreadProc(object path)
        {
            // A failure listing files or subfolders reports "Can't open path" and ends the search
            // at this level. The folder comes as an argument, so a search started meanwhile
            // can't move this one to another folder.
            try
            {
                string[] files = Directory.GetFiles(path as string);
                // An empty folder only adds this note; its subfolders are still searched.
                if (files.Length == 0)
                {
                    DispatchToUIThread("no files found on " + path);
                }
                foreach (string filename in files)
                {
                    try
                    {
                        using (StreamReader reader = File.OpenText(filename))
                        {
                            string text = reader.ReadToEnd();
                            // Contains here is an ordinal, case-sensitive match over the whole
                            // file text; only the bare file name is listed.
                            if (text.Contains(pattern_)) DispatchToUIThread(System.IO.Path.GetFileName(filename));
                        }
                    }
                    catch (Exception e)
                    {
                        // An unreadable file adds its exception message, and the loop goes on to
                        // the next file.
                        DispatchToUIThread(e.Message);
                    }
                }
                string[] dirs = Directory.GetDirectories(path as string);
                foreach(string dir in dirs)
                {
                    // Recursion stays on the same worker thread.
                    ThreadProc(dir);
                }
            }
            catch
            {
                DispatchToUIThread("Can't open path");
                return;
            }
        }

        private void DispatchToUIThread(string arg)
        {
            object[] objs = { arg };
            // Invoke waits until the UI thread has added the item before the search continues.
            this.Dispatcher.Invoke(callee, objs);
        }

        private void findButton_Click(object sender, RoutedEventArgs e)
        {
            path_ = pathTextBox.Text;
            pattern_ = patternTextBox.Text;
            // Each click starts another thread, and any earlier search keeps adding to the same
            // list.
            Thread thread = new Thread(ThreadProc);
            thread.Start(path_);
        }
    }
}
