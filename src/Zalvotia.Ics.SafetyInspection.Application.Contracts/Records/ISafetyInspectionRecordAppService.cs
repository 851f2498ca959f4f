/*
 * Declares the record application service interface, which has no members.
 */
namespace Zalvotia.Ics.SafetyInspection.Records;

public interface ISafetyInspectionRecordAppService;
