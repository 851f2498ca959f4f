using AutoMapper;
using Zalvotia.Ics.SafetyInspection.Records;

namespace Zalvotia.Ics.SafetyInspection;

public class SafetyInspectionApplicationAutoMapperProfile : Profile
{
    public SafetyInspectionApplicationAutoMapperProfile()
    {
        CreateMap<SafetyInspectionRecord, Records.Dtos.SafetyInspectionRecordDto>();
        CreateMap<Records.Dtos.CreateUpdateSafetyInspectionRecordDto, SafetyInspectionRecord>(MemberList.Source);
    }
}
