/*
 * Keeps records in an in-memory dictionary keyed by Id; insert gives each entity a new Guid and
 * stores it through update.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.SafetyInspection.Records;

public interface ISafetyInspectionRecordRepository : IRepository<SafetyInspectionRecord, Guid>;

public class SafetyInspectionRecordRepository : ISafetyInspectionRecordRepository
{
    private readonly Dictionary<Guid, SafetyInspectionRecord> _records = [];

    /// <summary>
    /// An id that was never inserted makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public Task<SafetyInspectionRecord> GetAsync(Guid id) => Task.FromResult(_records[id]);

    /// <summary>
    /// Adds or replaces the entry by Id and returns the same instance; autoSave is ignored.
    /// </summary>
    public Task<SafetyInspectionRecord> UpdateAsync(SafetyInspectionRecord entity, bool autoSave = false)
        => Task.FromResult(_records[entity.Id] = entity);

    public Task<SafetyInspectionRecord> InsertAsync(SafetyInspectionRecord entity)
    {
        // Any Id the caller already set is overwritten.
        entity.Id = Guid.NewGuid();
        return UpdateAsync(entity);
    }
}
