/*
 * Provides create, read, update, delete and paging for safety inspection records through the ABP
 * CRUD base, which checks the policy named for each action, plus a separate close operation.
 * CloseAsync checks its own permission, loads the record, overwrites its closing and handling
 * fields from the input, saves, and returns the mapped DTO.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SafetyInspection.Localization;
using Zalvotia.Ics.SafetyInspection.Permissions;
using Zalvotia.Ics.SafetyInspection.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.SafetyInspection.Records;

public class SafetyInspectionRecordAppService
    : CrudAppService<
        SafetyInspectionRecord,
        SafetyInspectionRecordDto,
        Guid,
        PagedAndSortedResultRequestDto,
        CreateUpdateSafetyInspectionRecordDto,
        CreateUpdateSafetyInspectionRecordDto>,
    ISafetyInspectionRecordAppService
{
    private readonly ISafetyInspectionRecordRepository _repository;

    /// <summary>
    /// Reading one record and listing records share the same policy name, while create, update and
    /// delete each need their own permission.
    /// </summary>
    protected override string GetPolicyName { get; set; } = "SafetyInspection.SafetyInspectionRecord";
    protected override string GetListPolicyName { get; set; } = "SafetyInspection.SafetyInspectionRecord";
    protected override string CreatePolicyName { get; set; } = "SafetyInspection.SafetyInspectionRecord.Create";
    protected override string UpdatePolicyName { get; set; } = "SafetyInspection.SafetyInspectionRecord.Update";
    protected override string DeletePolicyName { get; set; } = "SafetyInspection.SafetyInspectionRecord.Delete";

    public SafetyInspectionRecordAppService(ISafetyInspectionRecordRepository repository)
        : base(repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// 关闭/处理安全巡检记录
    /// </summary>
    /// <param name="id">记录Id</param>
    /// <param name="input">关闭数据</param>
    public virtual async Task<SafetyInspectionRecordDto> CloseAsync(Guid id, CloseSafetyInspectionRecordDto input)
    {
        // The permission check runs before the lookup, so a caller without Close permission fails
        // before the record is read.
        await CheckPolicyAsync("SafetyInspection.SafetyInspectionRecord.Close");
        var entity = await GetEntityByIdAsync(id);
        // Every field is copied as given, so a null in the input clears the stored value.
        entity.IsClosed = input.IsClosed;
        entity.CloseTime = input.CloseTime;
        entity.CloserId = input.CloserId;
        entity.CloserName = input.CloserName;
        entity.ProblemReason = input.ProblemReason;
        entity.TreatmentMethod = input.TreatmentMethod;
        entity.ProcessingResults = input.ProcessingResults;
        // autoSave flushes the change now rather than at the end of the unit of work.
        await Repository.UpdateAsync(entity, autoSave: true);
        return await MapToGetOutputDtoAsync(entity);
    }
}
