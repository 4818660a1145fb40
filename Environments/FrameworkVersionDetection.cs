/*
 * Answers whether a .NET runtime of version 1.1 or 2.0 is installed: the setup registry value
 * Install=1 under HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v1.1.4322 or v2.0.50727.
 */
using System;
using Microsoft.Win32;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO.Environments
{
    public class FrameworkVersionDetection : IEnvironment
    {
        public bool IsDotnetInstalled()
        {
            return IsInstalled("v1.1.4322") || IsInstalled("v2.0.50727");
        }

        private static bool IsInstalled(string version)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\" + version);
            return key != null && Convert.ToInt32(key.GetValue("Install", 0)) == 1;
        }
    }
}
