using System;
using System.Linq;
using System.Reflection;
using ZetaLongPaths;
using Contracts;

namespace Contracts
{
    /// <summary>
    /// This class is used to remotely provide the root bin path which is used to resolve assemblies to load.
    /// </summary>
    [global::System.Reflection.Obfuscation(Exclude = true)]
    internal class AssemblyResolver : MarshalByRefObject
    {
        /// <summary>
        /// Static, so every instance in this domain shares one bin path, and the latest Run call
        /// wins.
        /// </summary>
        private static string _private_bin_path = null;

        /// <summary>
        /// The argument must be a string or null, or the cast throws. Each call adds another
        /// resolve handler without removing earlier ones.
        /// </summary>
        public void Run(Object private_bin_path)
        {
            _private_bin_path = (string)private_bin_path;

            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AppDomainAssemblyResolve);
        }

        private Assembly AppDomainAssemblyResolve(Object sender, ResolveEventArgs args)
        {
            return AppDomainAssemblyResolve(new AssemblyName(args.Name), false);
        }

        /// <summary>
        /// Tries the private bin path first, then the base directory, and returns null when neither
        /// holds the file. The name gets ".dll" appended unless it already ends with it, e.g. "Foo"
        /// becomes "&lt;bin&gt;\Foo.dll".
        /// </summary>
        static Assembly AppDomainAssemblyResolve(AssemblyName assembly_name, bool reflection_only)
        {
            Assembly assembly = null;

            // A null, empty or whitespace-only path skips straight to the base directory.
            if (!String.IsNullOrWhiteSpace(_private_bin_path))
            {
                string assembly_path = Contracts.IO.Path.Combine(new string[] { _private_bin_path, assembly_name.Name });

                if (!assembly_path.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                {
                    assembly_path += ".dll";
                }

				if (Contracts.IO.File.Exists(assembly_path))
                {
                    if (reflection_only)
                    {
                        assembly = Assembly.ReflectionOnlyLoadFrom(assembly_path);
                    }
                    else
                    {
                        assembly = Assembly.LoadFrom(assembly_path);
                    }
                }
            }

            // if a private path is not defined for the root app domain, then try loading from the BaseDirectory
            if (assembly == null)
            {
                string assembly_path = Contracts.IO.Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory, assembly_name.Name });

                if (!assembly_path.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                {
                    assembly_path += ".dll";
                }

                if (Contracts.IO.File.Exists(assembly_path))
                {
                    if (reflection_only)
                    {
                        assembly = Assembly.ReflectionOnlyLoadFrom(assembly_path);
                    }
                    else
                    {
                        assembly = Assembly.LoadFrom(assembly_path);
                    }
                }
            }

            return assembly;
        }

        /// <summary>
        /// This is really important. The proxy object was disconnecting from the domain late.
        /// Microsoft thinks you need a lifetime that kills your references, so override the MarshalByRefObject
        /// theory this kills.
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives the proxy an infinite lease, so remoting never disconnects it
            // on lease expiry.
            return null;
        }
    }
}
