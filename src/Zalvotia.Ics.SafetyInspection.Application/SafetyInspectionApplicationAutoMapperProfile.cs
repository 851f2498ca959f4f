/*
 * Maps record entities to output DTOs, and the create/update DTO onto entities, where validation
 * only requires every source member to be mapped.
 */
using AutoMapper;
using Zalvotia.Ics.SafetyInspection.Records;
using Zalvotia.Ics.SafetyInspection.Records.Dtos;

namespace Zalvotia.Ics.SafetyInspection;

public class SafetyInspectionApplicationAutoMapperProfile : Profile
{
    public SafetyInspectionApplicationAutoMapperProfile()
    {
        CreateMap<SafetyInspectionRecord, SafetyInspectionRecordDto>();
        CreateMap<CreateUpdateSafetyInspectionRecordDto, SafetyInspectionRecord>(MemberList.Source);
    }
}
