/*
 * Stores string settings under SOFTWARE\<application> in the registry and exposes them only
 * through explicit IMyRegistry members, with the service marked for lazy creation. Writes go to
 * CurrentUser first and then to LocalMachine, and each failure is logged instead of thrown. Reads
 * prefer CurrentUser and fall back to LocalMachine only when the user key is missing entirely.
 */
using System;
using Microsoft.Win32;
using TORDEREL.IXVORO.Contracts;
using System.Windows.Forms;


namespace TORDEREL.IXVORO
{
	using TORDEREL.IXVORO.ServiceLib;

	[TORDEREL.IXVORO.ServiceLib.ServiceAttribute (LazyCreation = true, Promote = true)]
	internal class MyRegistry : TORDEREL.IXVORO.Contracts.IMyRegistry
	{
		private MyRegistry()
		{
			//nix
		}

		internal MyRegistry(System.IServiceProvider provider)
		{
		}
		
		#region IMyRegistry Member

		/// <summary>
		/// Always uses the fixed IXVORO_BelegTransfer key under CurrentUser; failures such as access
		/// denial are logged and swallowed.
		/// </summary>
		void TORDEREL.IXVORO.Contracts.IMyRegistry.WriteUserSubkey(string Key, string KeyValue)
		{
			try
			{
				RegistryKey myKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\IXVORO_BelegTransfer");
				myKey.SetValue(Key, KeyValue);
			}
			catch (Exception e)
			{
				LogFile.getLogger().Log(LevTypes.ERROR,"WriteSubkey() anwendung: IXVORO_BelegTransfer key: " + Key + ", Value: " + KeyValue + " kann nicht unter CurrentUser geschrieben werden!",e);				
			}
		}

		/// <summary>
		/// Returns "" when the key or the value is missing; a value that is not a string makes the
		/// cast throw.
		/// </summary>
		string TORDEREL.IXVORO.Contracts.IMyRegistry.ReadUserSubKey(string Key)
		{
			string result = "";

			if(SubKeyExist(false,@"SOFTWARE\IXVORO_BelegTransfer"))
			{
				RegistryKey myKeyCU = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\IXVORO_BelegTransfer");
				result = (string) myKeyCU.GetValue(Key);

				if(null == result)
					result = "";
			}

			return result;
		}

		#endregion

		#region IMyRegistry Member

		/// <summary>
		/// The two writes are independent, so a LocalMachine failure, common without administrator
		/// rights, still keeps the CurrentUser value.
		/// </summary>
		void TORDEREL.IXVORO.Contracts.IMyRegistry.WriteSubkey(string Anwendung, string Key, string KeyValue)
		{
			try
			{
				using RegistryKey myKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Anwendung);
				myKey.SetValue(Key, KeyValue);
			}
			catch (Exception e)
			{
				LogFile.getLogger().Log(LevTypes.ERROR,"WriteSubkey() anwendung: " + Anwendung + " key: " + Key + ", Value: " + KeyValue + " kann nicht unter CurrentUser geschrieben werden!",e);				
			}

			try
			{
				using RegistryKey myKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + Anwendung);
				myKey.SetValue(Key, KeyValue);
			}
			catch (Exception e)
			{
				LogFile.getLogger().Log(LevTypes.ERROR,"WriteSubkey() anwendung: " + Anwendung + " key: " + Key + ", Value: " + KeyValue + " kann nicht unter LocalMachine geschrieben werden!",e);
			}
		}


		/// <summary>
		/// Once the CurrentUser key exists, LocalMachine is never consulted, even if the value is
		/// missing there. A missing value yields null rather than "", unlike ReadUserSubKey.
		/// </summary>
		string TORDEREL.IXVORO.Contracts.IMyRegistry.ReadSubKey(string Anwendung, string Key)
		{
			string result = "";

			if(SubKeyExist (false, @"SOFTWARE\" + Anwendung))
			{
				using RegistryKey myKeyCU = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Anwendung);
				result = (string) myKeyCU.GetValue(Key);			
			}
			else if(SubKeyExist (true, @"SOFTWARE\" + Anwendung))
			{
				using RegistryKey myKeyLM = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Anwendung);
				result = (string) myKeyLM.GetValue(Key);
			}
			else
			{
				LogFile.getLogger().Log(LevTypes.ERROR,"ReadSubKey() anwendung: " + Anwendung + " key: " + Key + " existiert nicht!");				
			}
			return result;
		}

		#endregion		
	

		/// <summary>
		/// Removes the CurrentUser tree, logging when it is absent, and then the LocalMachine tree
		/// on its own; exceptions from either delete are not caught here.
		/// </summary>
		void TORDEREL.IXVORO.Contracts.IMyRegistry.DeleteSubKeys(string Anwendung)
		{
			if(SubKeyExist(false,@"SOFTWARE\" + Anwendung))
			{
				Registry.CurrentUser.DeleteSubKeyTree (@"SOFTWARE\" + Anwendung);
			}
			else
			{
				LogFile.getLogger().Log(LevTypes.ERROR,"DeleteSubKey() anwendung: " + Anwendung + " existiert nicht!");
			}

			if(SubKeyExist(true,@"SOFTWARE\" + Anwendung))
			{
				Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + Anwendung);
			}
		}

		/// <summary>
		/// Reports existence by whether OpenSubKey returns a key, so a key that exists but cannot
		/// be opened for reading also counts as absent.
		/// </summary>
		private static bool SubKeyExist (bool localMachine, string Subkey)
		{
			Microsoft.Win32.RegistryKey key = null;

			if(localMachine)
				key = Registry.LocalMachine.OpenSubKey (Subkey);
			else
				key = Registry.CurrentUser.OpenSubKey (Subkey);

			if(null == key)
				return false;

			key.Close();

			return true;
		}
    }
}
