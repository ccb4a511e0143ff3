/*
 * Supplies the metadata for the API project that Program.cs registers as apiservice: its assembly
 * name, reference-assembly path and project file.
 */
namespace Projects;

public class DrataLin_ApiService : Aspire.Hosting.IProjectMetadata, Aspire.Hosting.ApplicationModel.IResourceAnnotation
{
    public string AssemblyName => "DrataLin.ApiService";
    public string AssemblyPath => @"E:\Dev\DrataLin\DrataLin.ApiService\obj\Release\net8.0\ref\DrataLin.ApiService.dll";
    /// <summary>
    /// Combines the AppHost project directory with a relative path, unlike the fixed assembly path
    /// above.
    /// </summary>
    public string ProjectPath => Path.Combine(DrataLin_AppHost.ProjectPath, "../DrataLin.ApiService/DrataLin.ApiService.csproj");
}
