/*
 * Stand-in for the .NET Framework's InstallUtil.exe, the host tool that runs the [RunInstaller(true)]
 * Installer classes of an assembly, as a setup's custom action does. Mono's installutil.exe cannot:
 * it refuses /NAME=value options, gives the installers no Context (Context.Parameters is null) and
 * calls Install for /u as well.
 *
 *   mono InstallUtil.exe [/u] [/NAME=value ...] Assembly.exe
 *
 * Every /NAME=value (or -NAME=value) becomes Context.Parameters["NAME"] (Mono's InstallContext
 * turns 1, yes and true into "true"; an empty value stays empty). Install then Commit; on an
 * exception the message is printed, Rollback is called and the exit code is 1. /u calls Uninstall.
 * The saved state is not kept between runs (an empty dictionary each time).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

static class InstallUtil
{
    static int Main(string[] args)
    {
        bool uninstall = false;
        string assembly = null;
        List<string> parameters = new List<string>();
        foreach (string arg in args)
        {
            if (arg.StartsWith("/") || arg.StartsWith("-"))
            {
                string option = arg.Substring(1);
                if (option.Equals("u", StringComparison.OrdinalIgnoreCase) || option.Equals("uninstall", StringComparison.OrdinalIgnoreCase))
                    uninstall = true;
                else
                    parameters.Add(option);
            }
            else
                assembly = arg;
        }
        if (assembly == null)
        {
            Console.Error.WriteLine("Usage: InstallUtil.exe [/u] [/NAME=value ...] Assembly");
            return 2;
        }
        InstallContext context = new InstallContext(null, parameters.ToArray());
        foreach (Type type in Assembly.LoadFrom(assembly).GetTypes())
        {
            RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            if (!type.IsSubclassOf(typeof(Installer)) || run == null || !run.RunInstaller)
                continue;
            Installer installer = (Installer)Activator.CreateInstance(type);
            installer.Context = context;
            IDictionary state = new Hashtable();
            try
            {
                if (uninstall)
                {
                    installer.Uninstall(state);
                }
                else
                {
                    installer.Install(state);
                    installer.Commit(state);
                }
                Console.WriteLine(type.FullName + ": " + (uninstall ? "Uninstall" : "Install") + " done.");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(type.FullName + ": " + e.Message);
                if (!uninstall)
                {
                    installer.Rollback(state);
                    Console.Error.WriteLine(type.FullName + ": Rollback done.");
                }
                return 1;
            }
        }
        return 0;
    }
}
