/*
 * Swashbuckle operation filter that documents the optional session-token header on each operation,
 * creating the parameter list when the operation has none.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Collections.Generic;

namespace Comum.Doc
{
    /// <summary>
    /// Documents the session token header on every operation.
    /// </summary>
    public class AdicionarHeader : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            if (operation.Parameters == null)
            {
                operation.Parameters = new List<OpenApiParameter>();
            }
            // Added with no check for an existing entry or for AutorizacaoVelvibexAttribute, so
            // the header appears as optional on every operation.
            operation.Parameters.Add(new OpenApiParameter
            {
                Name = BaseServico.CabecalhoToken,
                In = ParameterLocation.Header,
                Description = "Token da sessão aberta em POST /api/sessao",
                Required = false
            });
        }
    }
}
