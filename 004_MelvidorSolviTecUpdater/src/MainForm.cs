using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melvidor.Updater;

namespace Melvidor.SolviTecUpdater
{
    /// <summary>
    /// Downloads the installer from the given address into the given file, showing the
    /// downloader's status and percent; then starts it, removes the updater's own folder and closes.
    /// </summary>
    public class MainForm : Form
    {
        private readonly string _file;
        private readonly string _url;
        private readonly Downloader _downloader;
        private readonly Label _status = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
        private readonly Button _cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Height = 30 };

        public MainForm(string file, string url)
        {
            _file = file;
            _url = url;
            _downloader = new Downloader(url);
            Text = "Melvidor SolviTec Updater";
            ClientSize = new Size(420, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Padding = new Padding(10);
            Controls.Add(_cancel);
            Controls.Add(_progress);
            Controls.Add(_status);
            _cancel.Click += (s, e) => _downloader.Cancel();
            _downloader.StatusChanged += (s, e) => OnUi(() => _status.Text = _downloader.Status);
            // ProgressBar.Value throws outside 0 to 100, so the percent is clamped: 120 shows as
            // 100 and -5 as 0.
            _downloader.PercentChanged += (s, e) => OnUi(() => _progress.Value = Math.Max(0, Math.Min(100, _downloader.Percent)));
            Shown += async (s, e) => await DownloadAsync();
        }

        private async Task DownloadAsync()
        {
            try
            {
                if (!await Task.Run(() => UpdaterHelper.UrlResponds(_url)))
                    throw new InvalidOperationException($"{_url} does not respond.");
                var bytes = await Task.Run(() => _downloader.DownloadUpdate());
                // Null means there is no installer. Nothing is written or started, and the form
                // just closes.
                if (bytes != null)
                {
                    // GetFullPath gives a bare name such as setup.exe a folder. Without it the
                    // directory name would be empty and CreateDirectory would throw.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_file)));
                    File.WriteAllBytes(_file, bytes);
                    Process.Start(_file);
                    UpdaterHelper.SelfDestruction(AppDomain.CurrentDomain.BaseDirectory);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        private void OnUi(Action action)
        {
            // Events raised before the handle exists are dropped. Shown fires after the handle is
            // created, so the download's own updates arrive.
            if (IsHandleCreated)
                BeginInvoke(action);
        }
    }
}
