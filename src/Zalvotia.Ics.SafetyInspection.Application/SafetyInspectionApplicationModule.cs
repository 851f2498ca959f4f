/*
 * Wires the application layer onto the domain, contracts, DDD application and AutoMapper modules,
 * registers AutoMapper as the object mapper, and loads this assembly's profiles with validation
 * enabled so mapping errors surface during configuration.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyInspection;

[DependsOn(
    typeof(SafetyInspectionDomainModule),
    typeof(SafetyInspectionApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule)
    )]
public class SafetyInspectionApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<SafetyInspectionApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.AddMaps<SafetyInspectionApplicationModule>(validate: true);
        });
    }
}
