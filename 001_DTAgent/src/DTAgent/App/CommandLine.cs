using System;

namespace DTAgent.App
{
    /// <summary>
    /// What the agent is asked to do at its start.
    /// </summary>
    public enum CommandLineParam
    {
        dcNone,
        dcShellMount,
        dcShellMountCrypted,
        dcAutorun
    }

    /// <summary>
    /// The agent's command-line forms: -shellmount &lt;path&gt; (the file association's open
    /// command), -shellmountcrypted &lt;path&gt; and -autorun. Anything else asks for nothing.
    /// </summary>
    public static class CommandLine
    {
        public static CommandLineParam Parse(string[] args, out string addParam)
        {
            addParam = null;
            if (args.Length == 0)
                return CommandLineParam.dcNone;

            if (args.Length == 1)
                return string.Equals(args[0], "-autorun", StringComparison.OrdinalIgnoreCase) ? CommandLineParam.dcAutorun : CommandLineParam.dcNone;

            addParam = args[1];
            if (string.Equals(args[0], "-shellmount", StringComparison.OrdinalIgnoreCase))
                return CommandLineParam.dcShellMount;
            if (string.Equals(args[0], "-shellmountcrypted", StringComparison.OrdinalIgnoreCase))
                return CommandLineParam.dcShellMountCrypted;

            addParam = null;
            return CommandLineParam.dcNone;
        }
    }
}
