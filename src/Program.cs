/*
 * Starts the Windows Forms app, passing an optional game path and an auto flag from the command
 * line to the main form.
 */
namespace MiveTia;

internal static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        ApplicationConfiguration.Initialize();

        string? gamePath = null;
        bool auto = false;
        for (int i = 0; i < args.Length; i++)
        {
            // "--path" takes the next argument as its value; a trailing "--path" with nothing
            // after it is ignored.
            if (args[i] == "--path" && i + 1 < args.Length) gamePath = args[++i];
            if (args[i] == "--auto") auto = true;
        }

        Application.Run(new MainForm(gamePath, auto));
    }
}
