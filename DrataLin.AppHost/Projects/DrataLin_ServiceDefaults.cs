/*
 * Describes the ServiceDefaults project as metadata: its assembly name, its reference-assembly
 * path and its project file, both given as fixed absolute paths.
 */
namespace Projects;

public class DrataLin_ServiceDefaults : Aspire.Hosting.IProjectMetadata, Aspire.Hosting.ApplicationModel.IResourceAnnotation
{
    public string AssemblyName => "DrataLin.ServiceDefaults";
    public string AssemblyPath => @"E:\Dev\DrataLin\DrataLin.ServiceDefaults\obj\Release\net8.0\ref\DrataLin.ServiceDefaults.dll";
    public string ProjectPath => @"E:\Dev\DrataLin\DrataLin.ServiceDefaults\DrataLin.ServiceDefaults.csproj";
}
