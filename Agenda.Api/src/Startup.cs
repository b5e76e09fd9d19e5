/*
 * Configures the scheduling API. ConfigureServices registers the application services, Swagger
 * documentation, MVC with a global authorization filter, Newtonsoft JSON and JWT bearer
 * authentication keyed by Settings.Secret. Configure then builds the request pipeline from HTTPS
 * redirection through Swagger, routing, authentication and controller endpoints. The runtime calls
 * ConfigureServices before Configure, so everything the pipeline uses must be registered first.
 */
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Doc;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.IdentityModel.Tokens;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json.Serialization;
using Smart.Agenda.Service;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Agenda.Api
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }


        public void ConfigureServices(IServiceCollection services)
        {
            //CORS
            services.AddCors();

            // Scoped means one instance per HTTP request, shared by every component resolved in
            // that request and disposed when it ends.
            services.AddScoped<IAgendaServico, AgendaServico>();
            services.AddScoped<IPacienteServico, PacienteServico>();
            services.AddScoped<IArquivoServico, ArquivoServico>();
            services.AddScoped<IProfissionalServico, ProfissionalServico>();
            services.AddScoped<IProcedimentoServico, ProcedimentoServico>();
            services.AddScoped<IPlanoSyletroService, PlanoSyletroService>();
            services.AddScoped<IMedicoSyletroService, MedicoSyletroService>();
            services.AddScoped<IPacienteSyletroService, PacienteSyletroService>();
            services.AddScoped<IExameSyletroService, ExameSyletroService>();
            services.AddScoped<ISinonimoSyletroService, SinonimoSyletroService>();
            services.AddScoped<IUnidadeSyletroService, UnidadeSyletroService>();
            services.AddScoped<IUnidadeServico, UnidadeServico>();
            services.AddScoped<IEspecialidadeSyletroService, EspecialidadeSyletroService>();
            services.AddScoped<IConvenioSyletroService, ConvenioSyletroService>();

            //Mobile
            services.AddScoped<IUsuarioServico, UsuarioServico>();
            services.AddScoped<IEspecialidadeServico, EspecialidadeServico>();
            services.AddScoped<IConvenioServico, ConvenioServico>();
            services.AddScoped<ISessaoServico, SessaoServico>();
            services.AddScoped<IPreparoServico, PreparoServico>();
            services.AddScoped<ISolleVioServico, SolleVioServico>();


            services.AddTransient<IHttpContextAccessor, HttpContextAccessor>();

            services.AddSwaggerGen(c =>
            {
                // The document name v1 sets the JSON path /swagger/v1/swagger.json that the
                // Swagger UI setup in Configure points to. The Version field only labels the
                // document.
                c.SwaggerDoc("v1", new OpenApiInfo
                {
                    Title = "API para marcação de consultas online",
                    Version = "v2",
                    Description = "",
                    Contact = new OpenApiContact()
                    {
                        Name = "Velvibex",
                        Url = new Uri("https://portalcliente.velvibex.example/")
                    }
                });

                // XML documentation is read from a file named after the assembly, placed beside
                // the binaries. The build must produce that file for the operation descriptions to
                // appear.
                var nomeArquivoXML = $"{Assembly.GetExecutingAssembly().GetName().Name}.xml";
                var caminhoArquivoXML = Path.Combine(AppContext.BaseDirectory, nomeArquivoXML);
                c.IncludeXmlComments(caminhoArquivoXML);
                c.OperationFilter<AdicionarHeader>();
                c.CustomSchemaIds(x => x.FullName);
                c.DescribeAllEnumsAsStrings();
            });

            // The filter applies to every MVC action globally. The XML serializer formatters add
            // XML input and output alongside JSON.
            services.AddMvc(setup => setup.Filters.Add(new FiltroAutorizacaoVelvibex()))
                    .AddXmlSerializerFormatters().SetCompatibilityVersion(CompatibilityVersion.Version_3_0);

            // Substituição do Json.net para o Newtonsoft
            services.AddMvc()
                .AddNewtonsoftJson();

            services.AddControllers().AddNewtonsoftJson();

            // A ProducesAttribute filter on every action sets application/json as the response
            // content type. As a result, object results are written as JSON even though XML
            // formatters are registered.
            services.AddControllers(config =>
            {
                config.Filters.Add(new ProducesAttribute("application/json"));
            });

            services.AddControllers();

            services.AddSwaggerGenNewtonsoftSupport();

            services.AddMvc()
                .AddNewtonsoftJson(options =>
                {
                    // Set the property name handling strategy to keep the original property name
                    options.SerializerSettings.ContractResolver = new DefaultContractResolver();

                    // Properties that hold null are left out of the serialized output.
                    options.SerializerSettings.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

                    // The handler leaves ErrorContext.Handled unset, so a serialization error
                    // still throws.
                    options.SerializerSettings.Error = (sender, args) =>
                    {
                    };
                });

            // Utilização do Jwt Bearer Token.
            services.AddAuthentication(options =>
            {
                // Both defaults name the scheme registered just below, and the strings must match
                // for authentication to find its handler.
                options.DefaultAuthenticateScheme = "JwtBearer";
                options.DefaultChallengeScheme = "JwtBearer";
            }).AddJwtBearer("JwtBearer", options =>
            {
                // Only signature and lifetime are checked, so tokens from any issuer and audience
                // pass. The key is the UTF-8 bytes of Settings.Secret, so tokens must be signed
                // with those same bytes. ClockSkew lets a token whose exp is 12:00 still be
                // accepted until 12:05.
                options.TokenValidationParameters = new TokenValidationParameters
                {
                    ValidateIssuer = false,  //Emissor
                    ValidateAudience = false,  //Cliente que esta acessando
                    ValidateLifetime = true,  //Periodo de validação
                    ValidateIssuerSigningKey = true,  //Validação da chave
                    IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(Settings.Secret)),
                    ClockSkew = TimeSpan.FromMinutes(5)
                };
            });

            services.Configure<ApiBehaviorOptions>(options =>
            {
                // Turns off [ApiController]'s automatic 400 for invalid models. Actions therefore
                // receive invalid bodies and must check ModelState themselves, as
                // AgendaController.ConfirmarAgendamento does.
                options.SuppressModelStateInvalidFilter = true;
            });
        }

        public void Configure(IApplicationBuilder app, IHostingEnvironment env)
        {
            // Development shows detailed exception pages, while other environments send the HSTS
            // header instead.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseHsts();
            }

            app.UseHttpsRedirection();

            app.UseSwagger();

            // Outside development the UI fetches the document under the /AgendaSmart prefix, so it
            // expects the app to be reached under that path.
            app.UseSwaggerUI(c =>
            {
                if (env.IsDevelopment())
                {
                    c.SwaggerEndpoint("/swagger/v1/swagger.json", "Agenda Smart");
                }
                else
                {
                    c.SwaggerEndpoint("/AgendaSmart/swagger/v1/swagger.json", "Agenda Smart");
                }
            });

            app.UseStaticFiles();

            // Routing picks the endpoint here, so middleware placed between this call and
            // UseEndpoints can see which action will run.
            app.UseRouting();

            app.UseAuthorization();

            //Com a AuthenticationOptions.DefaultAuthenticateScheme = "JwtBearer"; Configurado não necessitamos informar o scheme do authentication
            app.UseAuthentication();

            //CORS
            app.UseCors();

            app.UseEndpoints(endpoints =>
            {
                // Maps the attribute-routed controllers, which is what makes the Route attributes
                // on AgendaController and ArquivoController reachable.
                endpoints.MapControllers();
            });
        }
    }
}
