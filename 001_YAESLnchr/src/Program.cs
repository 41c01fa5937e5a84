/*
 * Launches one program through the shell, taken from the first command-line argument or else a
 * fixed service executable path, and returns without waiting for it.
 */
namespace YAESLnchr
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Diagnostics.Process YAESP = new System.Diagnostics.Process();
            string target;
            // Any arguments after the first are ignored.
            if (args.Length >= 1)
            {
                target = args[0];
            }
            else
            {
                target = @"C:\Windows\System32\YamahaAEDriver\YamahaAEService.exe";
            }
            YAESP.StartInfo.UseShellExecute = true;
            YAESP.StartInfo.FileName = target;
            YAESP.StartInfo.CreateNoWindow = false;
            YAESP.Start();
        }
    }
}
