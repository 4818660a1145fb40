/*
 * Scans an assembly file for classes marked with ServiceAttribute and registers each under its
 * first interface in a new ServiceContainer chained to the given parent. Lazy services store their
 * interface-to-class pair in a static map, which the creator callback reads on first request.
 * Eager services are constructed immediately.
 */
namespace TORDEREL.IXVORO.ServiceLib
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.ComponentModel.Design;

	public class Utility
	{
		// interface mapping from interface type to class type
		static Hashtable interfaceClassMap = new Hashtable();

		public static void Load(string assemblyName, IServiceProvider parentServiceProvider)
		{
			IServiceContainer serviceContainer = null;
			Assembly myAssembly = Assembly.LoadFile(assemblyName);
		
			foreach(Type type in myAssembly.GetTypes())
			{
				ServiceAttribute serviceAttr = GetServiceAttribute(type);
				if(serviceAttr != null)
				{
					Type interfaceType = GetInterface(type);
					if(interfaceType != null)
					{
						// The container is created only once a marked class with an interface
						// turns up, so an assembly without one registers nothing.
						if(serviceContainer == null)
						{
							serviceContainer = new ServiceContainer(parentServiceProvider);
						}

						RegisterService(type, interfaceType, serviceContainer,
							parentServiceProvider, serviceAttr);
					}
				}
			}
		}

		static object CreateServiceProvider(Type type, IServiceProvider parentProvider)
		{
			// Only a non-public instance constructor taking exactly one IServiceProvider matches;
			// otherwise the service object is null.
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance 
				| BindingFlags.NonPublic | BindingFlags.CreateInstance, null, 
				new Type[] { typeof(IServiceProvider) }, null);
			
			if(ctor != null)
			{
				return ctor.Invoke(new object[]{parentProvider}); 
			}
		
			return null; 
	
		}

		static Type GetInterface(Type classType)
		{	
			// guess the first interface
			Type[] interfaceList = classType.GetInterfaces();
			
			if(interfaceList.Length > 0)
			{
				return interfaceList[0];
			}

			return null;
		}

		static ServiceAttribute GetServiceAttribute(Type classType)
		{
			
			Attribute[] attrs = System.Attribute.GetCustomAttributes(classType,
										   typeof(ServiceAttribute));
			if(attrs.Length > 0)
			{	
				return attrs[0] as ServiceAttribute;
			}
			
			return null; 
		}

		static object CreateServiceCallback(IServiceContainer container, Type serviceType)
		{
			// The container calls this on the first GetService for a lazily registered interface,
			// passing itself, so the new object gets the child container as its provider.
			return CreateServiceProvider((Type)interfaceClassMap[serviceType], container); 
		}
		
		static void RegisterService(Type classType, Type interfaceType, 
			IServiceContainer serviceContainer, IServiceProvider parentServiceProvider,
			ServiceAttribute serviceAttr)
		{
			if(serviceAttr.LazyCreation)
			{
				interfaceClassMap.Add(interfaceType, classType);
				// With Promote true, ServiceContainer hands the entry up to the parent's
				// IServiceContainer if the parent provides one.
				serviceContainer.AddService(interfaceType, 
					new ServiceCreatorCallback(CreateServiceCallback), serviceAttr.Promote);
			}
			else
			{
				// Eager services receive the parent provider rather than the new container.
				object serviceProvider = CreateServiceProvider(classType, parentServiceProvider);
				serviceContainer.AddService(interfaceType, serviceProvider, serviceAttr.Promote);
			}
		}
	}
}
