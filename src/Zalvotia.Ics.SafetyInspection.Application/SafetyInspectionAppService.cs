/*
 * Base for application services that sets SafetyInspectionResource for localization and this
 * module's AutoMapper configuration for object mapping.
 */
using Zalvotia.Ics.SafetyInspection.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.SafetyInspection;

public abstract class SafetyInspectionAppService : ApplicationService
{
    protected SafetyInspectionAppService()
    {
        LocalizationResource = typeof(SafetyInspectionResource);
        ObjectMapperContext = typeof(SafetyInspectionApplicationModule);
    }
}
