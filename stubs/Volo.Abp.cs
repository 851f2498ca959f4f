// Stand-in for the ABP framework (Volo.Abp), not served here: only members this module calls.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Modularity
{
    public abstract class AbpModule
    {
        internal IServiceCollection Services { get; init; }

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class
            => Services.Configure(configureOptions);
    }

    public record ServiceConfigurationContext(IServiceCollection Services);

    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute;

    public static class AbpServiceCollectionExtensions
    {
        public static IServiceCollection AddApplication<TModule>(this IServiceCollection services)
            where TModule : AbpModule, new()
        {
            // Only TModule's own ConfigureServices runs in this stub, and DependsOn lists are
            // discarded, whereas ABP configures every module in the dependency graph first.
            new TModule { Services = services }.ConfigureServices(new(services));
            return services;
        }

        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
            => services.AddSingleton(provider =>
            {
                var maps = provider.GetRequiredService<IOptions<AutoMapper.AbpAutoMapperOptions>>().Value.Maps;
                var configuration = new MapperConfiguration(expression => maps.ForEach(map => expression.AddMaps(map.Module)));
                if (maps.Exists(map => map.Validate))
                    configuration.AssertConfigurationIsValid();
                return configuration.CreateMapper();
            });
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : Modularity.AbpModule;
}

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute(string name) : Attribute;
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : Modularity.AbpModule;

    public class AbpAutoMapperOptions
    {
        public List<(Type Module, bool Validate)> Maps { get; } = [];

        public void AddMaps<TModule>(bool validate) => Maps.Add((typeof(TModule), validate));
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        Task<TEntity> GetAsync(TKey id);
        Task<TEntity> UpdateAsync(TEntity entity, bool autoSave = false);
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedAndSortedResultRequestDto;
}

namespace Volo.Abp.Application.Services
{
    public abstract class ApplicationService
    {
        public IServiceProvider LazyServiceProvider { get; set; }
        protected Type LocalizationResource { get; set; }
        protected Type ObjectMapperContext { get; set; }

        /// <summary>
        /// This stub grants a policy only if its name is in the registered ISet&lt;string&gt; and
        /// otherwise throws UnauthorizedAccessException; ABP instead asks its authorization
        /// service, throws AbpAuthorizationException, and skips the check for a null or empty name.
        /// </summary>
        protected Task CheckPolicyAsync(string policyName)
            => LazyServiceProvider.GetRequiredService<ISet<string>>().Contains(policyName)
                ? Task.CompletedTask
                : throw new UnauthorizedAccessException(policyName);
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(
        IRepository<TEntity, TKey> repository) : ApplicationService
    {
        protected IRepository<TEntity, TKey> Repository { get; } = repository;

        protected virtual string GetPolicyName { get; set; }
        protected virtual string GetListPolicyName { get; set; }
        protected virtual string CreatePolicyName { get; set; }
        protected virtual string UpdatePolicyName { get; set; }
        protected virtual string DeletePolicyName { get; set; }

        protected Task<TEntity> GetEntityByIdAsync(TKey id) => Repository.GetAsync(id);

        protected Task<TEntityDto> MapToGetOutputDtoAsync(TEntity entity)
            => Task.FromResult(LazyServiceProvider.GetRequiredService<IMapper>().Map<TEntityDto>(entity));
    }
}
