/*
 * Answers whether a .NET runtime of version 1.1 or 2.0 (or a later, compatible one) is installed:
 * the setup registry value Install=1 under NET Framework Setup\NDP\v1.1.4322 or v2.0.50727, or
 * the runtime executing this check, which is there by definition (it is what runs the installer
 * under a later framework, or under Mono, where those keys do not exist).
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
            return IsInstalled("v1.1.4322") || IsInstalled("v2.0.50727") || Environment.Version.Major >= 2;
        }

        private static bool IsInstalled(string version)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\" + version);
            return key != null && Convert.ToInt32(key.GetValue("Install", 0)) == 1;
        }
    }
}
