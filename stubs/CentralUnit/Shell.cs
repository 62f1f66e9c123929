// The unit's shell: the commands the program sends over SSH, run on the files under the root.
// The first command of a pipeline runs here; the text filters after it (grep, cut, sed, awk) run
// in the machine's /bin/sh on that output only.
using System.Diagnostics;
using System.Text;

namespace CentralUnit;

public static class Shell
{
    public const string LogLevelFile = "/cyladex/cyladex-haskell/log-settings/overruled-log-level.txt";

    // Words as sh splits them: quotes group and are removed, a backslash escapes outside single quotes.
    public static List<string> Split(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool inWord = false;
        char quote = '\0';
        // Nothing is expanded here: $ names, backticks and globs stay literal, and ';' or '&&' are
        // ordinary words, unlike in sh.
        for (int i = 0; i < line.Length; i++)
        {
            var c = line[i];
            if (quote != '\0')
            {
                if (c == quote) quote = '\0';
                else if (c == '\\' && quote == '"' && i + 1 < line.Length && "\"\\$".Contains(line[i + 1])) word.Append(line[++i]);
                else word.Append(c);
            }
            else if (c == '\'' || c == '"') { quote = c; inWord = true; }
            else if (c == '\\' && i + 1 < line.Length) { word.Append(line[++i]); inWord = true; }
            else if (char.IsWhiteSpace(c)) { if (inWord) words.Add(word.ToString()); word.Clear(); inWord = false; }
            else { word.Append(c); inWord = true; }
        }
        if (inWord) words.Add(word.ToString());
        return words;
    }

    // Index of the first unquoted '|' that is not '||', or -1.
    private static int PipeAt(string line)
    {
        char quote = '\0';
        for (int i = 0; i < line.Length; i++)
        {
            var c = line[i];
            if (quote != '\0') { if (c == quote) quote = '\0'; }
            else if (c == '\'' || c == '"') quote = c;
            else if (c == '\\') i++;
            else if (c == '|' && (i + 1 >= line.Length || line[i + 1] != '|') && (i == 0 || line[i - 1] != '|')) return i;
        }
        return -1;
    }

    public static int Run(string line, Stream input, Stream output, Stream error)
    {
        var pipe = PipeAt(line);
        if (pipe < 0) return Command(Split(line), input, output, error);
        // The first command runs to its end into memory before the filters start, where sh runs
        // the stages side by side, and its exit code is dropped.
        var first = new MemoryStream();
        Command(Split(line[..pipe]), input, first, error);
        var filter = Process.Start(new ProcessStartInfo("/bin/sh", new[] { "-c", line[(pipe + 1)..] })
            { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
        var copy = Task.WhenAll(filter.StandardOutput.BaseStream.CopyToAsync(output), filter.StandardError.BaseStream.CopyToAsync(error));
        filter.StandardInput.BaseStream.Write(first.ToArray());
        filter.StandardInput.Close();
        copy.Wait();
        filter.WaitForExit();
        return filter.ExitCode;
    }

    private static void Write(Stream output, string text) => output.Write(Encoding.UTF8.GetBytes(text));

    // A path on the unit as a path under the root; a '*' in its last part is expanded as sh does.
    private static IEnumerable<string> Local(string arg)
    {
        if (!arg.StartsWith("/")) return new[] { arg };
        var local = Program.Local(arg);
        var name = Path.GetFileName(local);
        var folder = Path.GetDirectoryName(local);
        if (!name.Contains('*') || !Directory.Exists(folder)) return new[] { local };
        var matches = Directory.EnumerateFileSystemEntries(folder, name).Order().ToList();
        return matches.Count > 0 ? matches : new[] { local };
    }

    // The machine's own file tools, run on the root: paths in the arguments are mapped under it,
    // and out of the output (tar's archive excepted).
    private static int Tool(List<string> args, Stream input, Stream output, Stream error)
    {
        var start = new ProcessStartInfo(args[0]) { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (var arg in args.Skip(1).SelectMany(Local)) start.ArgumentList.Add(arg);
        var tool = Process.Start(start);
        var stdout = new MemoryStream();
        var stderr = new MemoryStream();
        var copied = Task.WhenAll(tool.StandardOutput.BaseStream.CopyToAsync(stdout), tool.StandardError.BaseStream.CopyToAsync(stderr));
        if (args[0] == "tar" && args.Contains("-") && !args.Any(a => a.StartsWith("-c"))) input.CopyTo(tool.StandardInput.BaseStream);
        tool.StandardInput.Close();
        copied.Wait();
        tool.WaitForExit();
        if (args[0] == "tar") output.Write(stdout.ToArray());
        else Write(output, Encoding.UTF8.GetString(stdout.ToArray()).Replace(Program.Root, ""));
        Write(error, Encoding.UTF8.GetString(stderr.ToArray()).Replace(Program.Root, ""));
        return tool.ExitCode;
    }

    private static int Command(List<string> args, Stream input, Stream output, Stream error)
    {
        while (args.Count > 0 && (args[0] == "sudo" || args[0] == "docker" && args.Count > 2 && args[1] == "exec"))
            args.RemoveRange(0, args[0] == "sudo" ? 1 : 3);
        if (args.Count == 0) return 0;
        // Only a '>' standing as its own word redirects; '>>', '2>' and '<' stay arguments, and
        // the redirect returns 0 whatever the command returns.
        var redirect = args.IndexOf(">");
        if (redirect > 0)
        {
            var file = Program.Local(args[redirect + 1]);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var target = File.Create(file)) Command(args.Take(redirect).ToList(), input, target, error);
            return 0;
        }
        var operands = args.Skip(1).Where(a => !a.StartsWith("-")).ToList();
        switch (args[0])
        {
            case "echo":
                Write(output, string.Join(" ", args.Skip(1)) + "\n");
                return 0;
            case "cat" or "ls" or "md5sum" or "mkdir" or "rm" or "mv" or "cp" or "find" or "grep" or "sed" or "tar" or "head" or "tail" or "touch":
                return Tool(args, input, output, error);
            case "ifconfig":
                Write(output, "eth0: flags=4163<UP,BROADCAST,RUNNING,MULTICAST>  mtu 1500\n        ether " + Program.Options["mac"] + "  txqueuelen 1000  (Ethernet)\n");
                return 0;
            case "rpm":
                // Installed packages are files under /var/lib/rpm/installed holding their version.
                // An upgrade (-U) installs each package file by the name-version-release in its lead
                // (66 bytes from byte 10).
                if (args[1].StartsWith("-U"))
                    foreach (var nvr in operands.SelectMany(Local).Select(f => Encoding.ASCII.GetString(File.ReadAllBytes(f), 10, 66).TrimEnd('\0').Split('-')))
                        File.WriteAllText(Program.Local("/var/lib/rpm/installed/" + string.Join("-", nvr[..^2])), nvr[^2] + "\n");
                var package = Program.Local("/var/lib/rpm/installed/" + operands.LastOrDefault());
                // Options other than -q, -qi and -U do nothing and exit 0.
                if (!args.Contains("-q") && !args.Contains("-qi")) return 0;
                if (!File.Exists(package)) { Write(output, $"package {operands.LastOrDefault()} is not installed\n"); return 1; }
                var version = File.ReadAllText(package).Trim();
                Write(output, args.Contains("-qi") ? $"Name        : {operands.Last()}\nVersion     : {version}\n" : version + "\n");
                return 0;
            case "systemctl":
                // Any service is reported active and running, and restarting any service but doip
                // does nothing.
                if (args[1] == "status") { Write(output, $"   Active: active (running)\n"); return 0; }
                if (args[1] == "restart" && operands[1] == "doip") GoAway(TimeSpan.FromSeconds(3));
                return 0;
            case "env":
                // Prints the unit's environment file as it is, not the variables of the running
                // process as env does.
                output.Write(File.ReadAllBytes(Program.Local("/cyladex/config/cyladexd.env")));
                return 0;
            case "reboot":
                GoAway(TimeSpan.FromSeconds(5));
                FactoryReset.Boot();
                return 0;
            case "curl" or "java":
                return FactoryReset.Command(args, output);
            case "sh":
                return Script(Path.GetFileName(operands[0]), operands.Skip(1).ToList(), output);
            default:
                if (args[0].StartsWith("/cyladex/scripts/")) return Script(Path.GetFileName(args[0]), operands, output);
                // These exit 0 without doing anything.
                if (args[0] is "chmod" or "chown" or "sync" or "logrotate" or "helm3") return 0;
                Console.WriteLine("unknown command: " + string.Join(" ", args));
                Write(error, $"sh: {args[0]}: command not found\n");
                return 127;
        }
    }

    // The unit restarts: its sessions drop and it answers again after the given time.
    private static void GoAway(TimeSpan time)
    {
        Program.AwayUntil = DateTime.Now + time;
        Task.Delay(1000).ContinueWith(_ => Ssh.DropSessions());
    }

    // The scripts under /cyladex/scripts the jobs call.
    private static int Script(string name, List<string> args, Stream output)
    {
        var logs = Program.Local(Environment()["LOG_STORE"]);
        switch (name)
        {
            case "list_logs.sh":
                if (Directory.Exists(logs))
                    foreach (var file in Directory.EnumerateFiles(logs, "*.log").Order())
                        Write(output, $"{Path.GetFileName(file)} {new FileInfo(file).Length / 1048576.0:0.00}MB\n".Replace(',', '.'));
                return 0;
            case "get_logs.sh":
                File.WriteAllText(Program.Local("/tmp/disk.txt"), $"Filesystem     1K-blocks  Used Available Use% Mounted on\n/dev/root        {new DriveInfo(Program.Root).TotalSize / 1024} 0 {new DriveInfo(Program.Root).AvailableFreeSpace / 1024} 0% /\n");
                File.WriteAllText(Program.Local("/tmp/processes.txt"), $"  PID TTY          TIME CMD\n    1 ?        00:00:01 doip\n");
                return 0;
            case "set_loglevel.sh":
                File.WriteAllText(Program.Local(LogLevelFile), args[0] + "\n");
                return 0;
            default:
                return 0;
        }
    }

    // The unit's environment file as key and value.
    public static Dictionary<string, string> Environment() =>
        File.ReadAllLines(Program.Local("/cyladex/config/cyladexd.env")).Where(l => l.Contains('='))
            .Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
}
