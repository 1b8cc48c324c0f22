/*
 * Maps entities to their DTOs for reads, and input DTOs to entities for create and update. Input
 * DTOs have no Id. Mapping one onto a loaded entity therefore leaves its key alone, and on create
 * the key is filled when the entity is added.
 */
using AutoMapper;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring;

public class SprayCuringApplicationAutoMapperProfile : Profile
{
    public SprayCuringApplicationAutoMapperProfile()
    {
        CreateMap<SprayCuringClient, SprayCuringClientDto>();
        CreateMap<CreateUpdateSprayCuringClientDto, SprayCuringClient>();
        CreateMap<SprayCuringClientNode, SprayCuringClientNodeDto>();
        CreateMap<CreateUpdateSprayCuringClientNodeDto, SprayCuringClientNode>();
        CreateMap<SprayCuringClientRule, SprayCuringClientRuleDto>();
        CreateMap<CreateUpdateSprayCuringClientRuleDto, SprayCuringClientRule>();
        CreateMap<SprayCuringTempHumidityClient, SprayCuringTempHumidityClientDto>();
        CreateMap<CreateUpdateSprayCuringTempHumidityClientDto, SprayCuringTempHumidityClient>();
        CreateMap<SprayCuringClientAutoTime, SprayCuringClientAutoTimeDto>();
        CreateMap<CreateSprayCuringClientAutoTimeDto, SprayCuringClientAutoTime>();
    }
}
