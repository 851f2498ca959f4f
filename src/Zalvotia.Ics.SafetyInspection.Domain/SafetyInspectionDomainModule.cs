/*
 * Declares the domain-layer ABP module, which adds no configuration.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyInspection;

public class SafetyInspectionDomainModule : AbpModule;
