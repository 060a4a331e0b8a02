/*
 * Document filter that drops from the generated Swagger document every path that has any operation
 * other than GET or POST.
 */
using System.Collections.Generic;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Api.Swagger
{
    public class SwaggerFilter : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            foreach (var path in swaggerDoc.Paths)
            {
                foreach (var method in path.Value.Operations.Keys)
                {
                    // The whole path is removed, not just the operation, so a path with GET and
                    // DELETE disappears together with its GET.
                    if(method != OperationType.Get && method != OperationType.Post)
                        swaggerDoc.Paths.Remove(path.Key);
                }
            }
        }
    }
}
