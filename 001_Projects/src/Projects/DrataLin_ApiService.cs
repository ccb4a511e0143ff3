namespace Projects;

/// <summary>
/// Metadata type for the API project; AddProject uses it as its type argument to locate the project
/// file.
/// </summary>
public class DrataLin_ApiService : Aspire.Hosting.IServiceMetadata, Aspire.Hosting.ApplicationModel.IResourceAnnotation
{
    public string AssemblyName => "DrataLin.ApiService";
    public string AssemblyPath => @"E:\Dev\DrataLin\DrataLin.ApiService\obj\Release\net8.0\ref\DrataLin.ApiService.dll";
    public string ProjectPath => @"E:\Dev\DrataLin\DrataLin.ApiService\DrataLin.ApiService.csproj";
}
