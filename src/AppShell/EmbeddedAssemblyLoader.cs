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
				return EmbeddedAssemblyLoader.embeddedAssembly;
			}
			foreach (string text in EmbeddedAssemblyLoader.embeddedAssembly.GetManifestResourceNames())
			{
				if (text == args.Name)
				{
					return EmbeddedAssemblyLoader.embeddedAssembly;
				}
			}
			return null;
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string text = EmbeddedAssemblyLoader.GetEmbeddedAssemblyName(executingAssembly);
			// Requests not starting with this name return null so other resolvers can handle them.
			if (!args.Name.StartsWith(text))
			{
				return null;
			}
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(text);
			byte[] array = ResourceStreamReader.Decode(97L, manifestResourceStream);
			return Assembly.Load(array);
		}

		private static string GetEmbeddedAssemblyName(Assembly assembly)
		{
			string text = assembly.FullName;
			int num = text.IndexOf(',');
			if (num >= 0)
			{
				text = text.Substring(0, num);
			}
			return text + '&';
		}

		private static readonly Assembly embeddedAssembly;
	}
}
