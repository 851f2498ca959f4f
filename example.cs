/*
 * Inserts a blank record into an in-memory repository, closes it through the app service with
 * closer name args[0] and result args[1], and prints it; args[2..] become the granted policy
 * names.
 */
#:project src
#:package Microsoft.Extensions.DependencyInjection@10.0.0
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.SafetyInspection;
using Zalvotia.Ics.SafetyInspection.Records;

var repository = new SafetyInspectionRecordRepository();
var appService = new SafetyInspectionRecordAppService(repository)
{
    LazyServiceProvider = new ServiceCollection()
        .AddApplication<SafetyInspectionApplicationModule>()
        .AddSingleton<ISet<string>>(args[2..].ToHashSet())
        .BuildServiceProvider()
};
// InsertAsync assigns the fresh Id that CloseAsync then looks up.
var record = await repository.InsertAsync(new());
var closed = await appService.CloseAsync(record.Id, new() { IsClosed = true, CloserName = args[0], ProcessingResults = args[1] });
Console.WriteLine($"{closed.Id} closed by {closed.CloserName}: {closed.ProcessingResults}");
