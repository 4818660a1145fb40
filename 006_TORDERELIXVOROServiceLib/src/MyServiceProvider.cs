/*
 * Holds one process-wide root ServiceContainer, loads each DLL name once as a child container
 * under it, and lets callers add or look up services there. getInstance must run before
 * LoadPlugIns, which uses the static field directly.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel.Design;

namespace TORDEREL.IXVORO.ServiceLib
{
	public class MyServiceProvider
	{
		
		private static MyServiceProvider myServiceProvider = null;
		private IServiceContainer serviceContainer = null;
		private IServiceProvider serviceProvider = null;
		private IList dlls = new ArrayList();

		private MyServiceProvider()
		{
			serviceContainer = new ServiceContainer();
			serviceProvider = serviceContainer;
		}

		public static MyServiceProvider getInstance()
		{
			if(myServiceProvider == null)
			{
				myServiceProvider = new MyServiceProvider();
			}
			return myServiceProvider;
		}

		public object GetService(Type serviceType)
		{
			return serviceContainer.GetService(serviceType);
		}

		public void AddService(Type serviceType, object obj)
		{
			// An existing registration, including one promoted from a loaded DLL, is kept and the
			// new object is ignored.
			if((GetService(serviceType)) == null)
			{
				serviceContainer.AddService(serviceType, obj, true);
			}
		}

		public void LoadDll(string folder, string dllName)
		{
			// Names are compared as plain strings, so a different spelling of the same file loads
			// it again.
			if(!dlls.Contains(dllName))
			{
				// Where the separator is '/', a folder's closing backslash would stay in the joined
				// path and hide the DLL's .dll.config (its dllmap) from the runtime.
				if(Path.DirectorySeparatorChar != '\\')
					folder = folder.TrimEnd('\\');
				Utility.Load(Path.Combine(folder, dllName), serviceProvider);
				dlls.Add(dllName);
			}
		}

		public static void LoadPlugIns(string folder, string path)
		{
			// The second argument acts as a search pattern, such as "*.dll".
			string [] files = Directory.GetFiles(folder, path);
			foreach(string file in files)
			{
				myServiceProvider.LoadDll(folder, file);
			}
		}

	}
}
