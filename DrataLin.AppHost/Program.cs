/*
 * Registers the API project and a web project that references it, then runs both.
 */
using Projects;

var builder = DistributedApplication.CreateBuilder(args);

var cinematchApi = builder.AddProject<DrataLin_ApiService>("apiservice");

var cinematchWeb = builder.AddProject<DrataLin_Web>("webfrontend")
.WithReference(cinematchApi);

builder.Build().Run();
