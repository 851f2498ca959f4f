/*
 * An empty static class for safety inspection permission names, with no members.
 */
namespace Zalvotia.Ics.SafetyInspection.Permissions;

public static class SafetyInspectionPermissions;
