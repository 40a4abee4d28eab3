using System;
using System.IO;
using System.Reflection;

namespace ResourceSupport
{
class AssemblyLoader
{
    private static Assembly thisAssembly;
    /// <summary>
    /// Both resolve handlers must be attached before the Load below, because that name is only
    /// found through ResolveAssembliesFromResources.
    /// </summary>
    static AssemblyLoader()
    {
        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ResolveResources);
        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembliesFromResources);


        string name = null;
        Assembly currentAssembly = Assembly.GetExecutingAssembly();
        name = GetResourcesName(currentAssembly);
        thisAssembly = Assembly.Load(name);
    }

    public AssemblyLoader()
    {

    }

    // This method doesn't do anything. But do not remove this. There will be programs which would just call
    // this to execute the static constructor.
    internal static void Initialize()
    {
    }

    private static Assembly ResolveAssembliesFromResources(object sender, ResolveEventArgs e)
    {
        System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
        string name = GetResourcesName(executingAssembly);



        // Check if the requested assembly is the one in our resources collection
        if (e.Name.StartsWith(name))
        {
            // Get the stream of the assembly which is currently being executed
            System.IO.Stream inStream = executingAssembly.GetManifestResourceStream(name);

            // The embedded resource is read into bytes with ResourceDecoder before loading.
            byte[] bytes = ResourceDecoder.ReadTo(97, inStream);

            return System.Reflection.Assembly.Load(bytes);
        }

        else
        {
            // Invalid assembly
            return null;
        }
    }

    private static string GetResourcesName(Assembly currentAssembly)
    {
        string name = currentAssembly.FullName;
        int pos = name.IndexOf(",");
        if (pos >= 0)
            name = name.Substring(0, pos);
        return name + "&";
    }

    // Event that would resolve manifest resources
    private static Assembly ResolveResources(object sender, ResolveEventArgs args)
    {
        // Until the static constructor has set thisAssembly, no resource request is answered.
        if (thisAssembly != null)
        {
            foreach (string item in thisAssembly.GetManifestResourceNames())
            {
                if (item == args.Name)
                    return thisAssembly;
            }

            // A null return lets other resolvers try names this assembly lacks.
            return null;
        }
        else
        {
            return thisAssembly;
        }

    }

}
}
