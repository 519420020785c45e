/*
 * Downloads an update manifest, compares its SHA-256 with the one saved in state.json, and on
 * click or auto start fetches, verifies and saves the package, then records the new state.
 */
using System.Security.Cryptography;
using static System.Text.Json.JsonSerializer;

namespace MiveTia;

internal sealed class MainForm : Form
{
    public MainForm(string? gamePath, bool auto)
    {
        Environment.CurrentDirectory = gamePath ?? ".";
        var web = new System.Net.WebClient();
        var manifest = Deserialize<Manifest>(web.DownloadString("http://localhost:8000/manifest.json"))!;
        var local = File.Exists("state.json") ? Deserialize<LocalState>(File.ReadAllText("state.json")) : null;
        var due = local?.sha256 != manifest.sha256;

        void Install()
        {
            var bytes = web.DownloadData(manifest.url);
            // BitConverter gives uppercase hex with dashes, so both sides are normalized first; a
            // mismatch throws before anything is written.
            if (BitConverter.ToString(SHA256.Create().ComputeHash(bytes)).Replace("-", "") != manifest.sha256.ToUpper()) throw new InvalidDataException();
            File.WriteAllBytes(Path.GetFileName(manifest.url), bytes);
            File.WriteAllText("state.json", Serialize(new LocalState(manifest.version, manifest.sha256, DateTime.Now.ToString("s"))));
            Close();
        }

        var button = new Button { Dock = DockStyle.Fill, Text = $"{local?.version} -> {manifest.version}", Enabled = due, Parent = this };
        button.Click += (_, _) => Install();
        // In auto mode the form closes on load whether or not an update ran.
        if (auto) Load += (_, _) => { if (due) Install(); Close(); };
    }
}
