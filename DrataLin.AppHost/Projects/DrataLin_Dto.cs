/*
 * Describes the Dto project as metadata: its assembly name, its reference-assembly path and its
 * project file, both given as fixed absolute paths.
 */
namespace Projects;

public class DrataLin_Dto : Aspire.Hosting.IProjectMetadata, Aspire.Hosting.ApplicationModel.IResourceAnnotation
{
    public string AssemblyName => "DrataLin.Dto";
    public string AssemblyPath => @"E:\Dev\DrataLin\DrataLin.Dto\obj\Release\net8.0\ref\DrataLin.Dto.dll";
    public string ProjectPath => @"E:\Dev\DrataLin\DrataLin.Dto\DrataLin.Dto.csproj";
}
