using System;
using System.IO;
using System.Reflection;

namespace AppShell
{
	internal class EmbeddedAssemblyLoader
	{
		internal static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Handlers are attached before the Load below so that this Load can be answered by
		/// OnAssemblyResolve.
		/// </summary>
		static EmbeddedAssemblyLoader()
		{
			AppDomain.CurrentDomain.ResourceResolve += EmbeddedAssemblyLoader.OnResourceResolve;
			AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyLoader.OnAssemblyResolve;
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string assemblyFullName = EmbeddedAssemblyLoader.GetEmbeddedAssemblyName(executingAssembly);
			EmbeddedAssemblyLoader.embeddedAssembly = Assembly.Load(assemblyFullName);
		}

		private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
		{
			// Returns null when nothing was loaded.
			if (EmbeddedAssemblyLoader.embeddedAssembly == null)
			{
				return null;
			}
			foreach (string resourceName in EmbeddedAssemblyLoader.embeddedAssembly.GetManifestResourceNames())
			{
				if (resourceName == args.Name)
				{
					return EmbeddedAssemblyLoader.embeddedAssembly;
				}
			}
			return null;
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string embeddedName = EmbeddedAssemblyLoader.GetEmbeddedAssemblyName(executingAssembly);
			// Requests not starting with this name return null so other resolvers can handle them.
			if (!args.Name.StartsWith(embeddedName))
			{
				return null;
			}
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(embeddedName);
			byte[] assemblyBytes = ResourceStreamReader.Decode(97L, manifestResourceStream);
			return Assembly.Load(assemblyBytes);
		}

		private static string GetEmbeddedAssemblyName(Assembly assembly)
		{
			string name = assembly.FullName;
			int comma = name.IndexOf(',');
			if (comma >= 0)
			{
				name = name.Substring(0, comma);
			}
			return name + '&';
		}

		private static readonly Assembly embeddedAssembly;
	}
}
