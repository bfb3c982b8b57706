using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace _BRANELIA
{
    /// <summary>
    /// Keeps one running instance under a name. A named mutex marks the first instance; a later
    /// start hands its whole command line to it through a named pipe of the same name, where the
    /// application's Validate runs with it on the UI thread.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, IListValidator
    {
        private static Mutex mutex;

        /// <summary>
        /// True for the first running instance. A later start sends its command line to the first
        /// and gets false.
        /// </summary>
        public static bool AcquireInstance(string name)
        {
            bool first;
            mutex = new Mutex(true, name, out first);
            if (!first)
            {
                SendCommandLine(name);
                return false;
            }
            Thread listener = new Thread(() => Listen(name));
            listener.IsBackground = true;
            listener.Start();
            return true;
        }

        /// <summary>
        /// Called on the thread that acquired the instance, after Run returns.
        /// </summary>
        public static void Release()
        {
            mutex.ReleaseMutex();
            mutex.Close();
        }

        private static void SendCommandLine(string name)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", name, PipeDirection.Out))
                {
                    pipe.Connect(3000);
                    BinaryWriter writer = new BinaryWriter(pipe);
                    string[] args = Environment.GetCommandLineArgs();
                    writer.Write(args.Length);
                    foreach (string arg in args)
                    {
                        writer.Write(arg);
                    }
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                // The first instance is closing or does not answer: this start ends all the same.
            }
        }

        private static void Listen(string name)
        {
            while (true)
            {
                try
                {
                    using (NamedPipeServerStream pipe = new NamedPipeServerStream(name, PipeDirection.In))
                    {
                        pipe.WaitForConnection();
                        BinaryReader reader = new BinaryReader(pipe);
                        List<string> args = new List<string>();
                        for (int count = reader.ReadInt32(); count > 0; count--)
                        {
                            args.Add(reader.ReadString());
                        }
                        // Before the application exists there is nothing to hand the command line to.
                        Application application = Application.Current;
                        if (application != null)
                        {
                            application.Dispatcher.BeginInvoke(new Action(() => ((TApplication)application).Validate(args)));
                        }
                    }
                }
                catch (IOException)
                {
                    // A start that broke off while sending: wait for the next one.
                }
            }
        }
    }
}
