using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Program {
  [STAThread]
  private static void Main() {
    // Every path is resolved from the launcher's own folder, so the bundled runtime and app must
    // sit beside the executable.
    string appDir = AppDomain.CurrentDomain.BaseDirectory;
    string nodePath = Path.Combine(appDir, "runtime", "node.exe");
    string serverPath = Path.Combine(appDir, "app", "src", "server.js");
    string workDir = Path.Combine(appDir, "app");

    if (!File.Exists(nodePath) || !File.Exists(serverPath)) {
      MessageBox.Show(
        "TomoToolPC files are incomplete. Please extract the whole folder again.",
        "TomoToolPC",
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );
      return;
    }

    ProcessStartInfo psi = new ProcessStartInfo();
    psi.FileName = nodePath;
    // The quotes keep a script path that contains spaces as one argument.
    psi.Arguments = "\"" + serverPath + "\" --open";
    psi.WorkingDirectory = workDir;
    // Shell execute must be off for the environment variable below to be passed and for the
    // console window to stay hidden.
    psi.UseShellExecute = false;
    psi.CreateNoWindow = true;
    psi.EnvironmentVariables["TOMOTOOLPC_APP_DIR"] = appDir;

    try {
      // Main returns without waiting, so the launcher exits while node keeps running.
      Process.Start(psi);
    } catch (Exception ex) {
      MessageBox.Show(ex.Message, "TomoToolPC failed to start", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
