/*
 * Names the SafetyInspection localization resource by attribute; the class has no members.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.SafetyInspection.Localization;

[LocalizationResourceName("SafetyInspection")]
public class SafetyInspectionResource;
