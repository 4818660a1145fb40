/*
 * Marks a class for registration by Utility.Load. By default the service is created lazily and is
 * not promoted to the parent container.
 */
namespace TORDEREL.IXVORO.ServiceLib
{
	using System;

	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : System.Attribute
	{

		private bool promote;
		private bool lazyCreation; 

		public ServiceAttribute()
		{
			promote = false;
			lazyCreation = true; 
		}

		public bool Promote
		{
			get
			{
				return promote;
			}
			set
			{
				promote = value; 
			}
		}

		public bool LazyCreation
		{
			get
			{
				return lazyCreation; 
			}
			set
			{
				lazyCreation = value; 
			}
		}
	}
}
