/*
 * Supplies the metadata for the web project that Program.cs registers as webfrontend; its project
 * path is resolved from the AppHost project directory.
 */
namespace Projects;

public class DrataLin_Web : Aspire.Hosting.IProjectMetadata, Aspire.Hosting.ApplicationModel.IResourceAnnotation
{
    public string AssemblyName => "DrataLin.Web";
    public string AssemblyPath => @"E:\Dev\DrataLin\DrataLin.Web\obj\Release\net8.0\ref\DrataLin.Web.dll";
    public string ProjectPath => Path.Combine(DrataLin_AppHost.ProjectPath, "../DrataLin.Web/DrataLin.Web.csproj");
}
