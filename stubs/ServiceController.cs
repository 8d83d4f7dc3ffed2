// A plain stand-in for the Windows service control manager, for machines that lack it (Mono's
// ServiceController throws NotImplementedException off Windows). A service's state is a file
// named after the service in the temp folder, holding "running" or "stopped"; no file means
// stopped. stubs/net acts on the same file.
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private ServiceControllerStatus? status;

        public string ServiceName { get; set; }

        /// <summary>
        /// Read once, then kept until Refresh, as with the real class.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                {
                    status = Read();
                }
                return status.Value;
            }
        }

        public void Refresh()
        {
            status = null;
        }

        public void Start()
        {
            Write(ServiceControllerStatus.Running, "running");
        }

        public void Stop()
        {
            Write(ServiceControllerStatus.Stopped, "stopped");
        }

        private string StateFile
        {
            get { return Path.Combine(Path.GetTempPath(), ServiceName); }
        }

        private ServiceControllerStatus Read()
        {
            if (File.Exists(StateFile) && File.ReadAllText(StateFile).Trim() == "running")
            {
                return ServiceControllerStatus.Running;
            }
            return ServiceControllerStatus.Stopped;
        }

        private void Write(ServiceControllerStatus state, string text)
        {
            // Windows refuses to start a running service or stop a stopped one.
            if (Read() == state)
            {
                throw new InvalidOperationException(ServiceName + " is already " + text + ".");
            }
            File.WriteAllText(StateFile, text + "\n");
        }
    }
}
