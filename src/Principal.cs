using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Diagnostics;
using System.ComponentModel;

namespace windows_tray
{
    public partial class Principal : Form
    {
        public Principal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Altera a interface para refletir o status atual do serviço
        /// </summary>
        private void UpdateStatus()
        {
            // ServiceController caches Status after its first read; without Refresh the icon would
            // never change.
            service.Refresh();

            if (service.Status == ServiceControllerStatus.Running)
            {
                // Each state has its own tray icon, and exactly one of the two is visible at a
                // time.
                notifyStopped.Visible = false;
                notifyStarted.Visible = true;
            }
            else
            {
                notifyStarted.Visible = false;
                notifyStopped.Visible = true;
            }
        }

        /// <summary>
        /// Ao carregar o programa, atualizar o ícone.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Principal_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Ao atingir determinado tempo, verificar se o status do serviço
        /// mudou e atualizar o ícone.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Sair da aplicação
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Quit_Click(object sender, EventArgs e)
        {
            // Under Mono, an icon still in the tray at exit crashes or hangs the program's end.
            notifyStarted.Visible = false;
            notifyStopped.Visible = false;
            Application.Exit();
        }

        /// <summary>
        /// Iniciar programa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartService_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure, missing rights included, falls back to the elevated command below.
                // The icon is not updated here; the next timer tick, up to ten seconds later,
                // shows the new state.
                service.Start();
            }
            catch
            {
                // Se não for possível iniciar, tentar executar como administrador
                ProcessStartInfo process = new ProcessStartInfo();
                // The runas verb asks Windows for elevation through a UAC prompt, which needs
                // UseShellExecute, true by default on .NET Framework.
                process.Verb = "runas";
                process.FileName = "net";
                // Must name the same service as ServiceName in InitializeComponent.
                process.Arguments = "start cumuluscloud";
                try
                {
                    Process.Start(process)?.Dispose();
                }
                catch (Win32Exception)
                {
                    // Elevation declined, or no net command: the service stays as it is.
                }
            }
        }

        /// <summary>
        /// Finalizar programa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopService_Click(object sender, EventArgs e)
        {
            try
            {
                service.Stop();                
            }
            catch
            {
                // Se não for possível parar, tentar executar como administrador
                ProcessStartInfo process = new ProcessStartInfo();
                process.Verb = "runas";
                process.FileName = "net";
                process.Arguments = "stop cumuluscloud";
                try
                {
                    Process.Start(process)?.Dispose();
                }
                catch (Win32Exception)
                {
                    // Elevation declined, or no net command: the service stays as it is.
                }
            }
        }


    }
}
