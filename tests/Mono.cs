/*
 * Starts mono on a program from the repository root with a UTF-8 locale and the given MONO_PATH.
 */
using System.Diagnostics;

namespace Tests
{
    static class Mono
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../.."));

        // 和 README 一样，在仓库根目录、UTF-8 区域设置下用 mono 启动
        public static (int ExitCode, string Output) Run(string exe, string monoPath = "")
        {
            var start = new ProcessStartInfo("mono", exe) { WorkingDirectory = Root, RedirectStandardOutput = true };
            start.Environment["LANG"] = "C.UTF-8";
            start.Environment["MONO_PATH"] = monoPath;
            using var process = Process.Start(start)!;
            // Reading all output before WaitForExit keeps a full pipe from blocking the child.
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }
    }
}
