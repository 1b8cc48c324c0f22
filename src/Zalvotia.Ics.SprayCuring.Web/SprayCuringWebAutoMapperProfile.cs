/*
 * Maps between the page form models and the application DTOs. Each form-to-DTO map serves a create
 * or update post, and each DTO-to-form map fills an edit page from a loaded DTO. Auto time has
 * only the form-to-DTO direction, which matches its create-only service. Members are paired by
 * equal names. AddSprayCuring registers this profile together with the application profile.
 */
using AutoMapper;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient.ViewModels;

namespace Zalvotia.Ics.SprayCuring.Web;

public class SprayCuringWebAutoMapperProfile : Profile
{
    public SprayCuringWebAutoMapperProfile()
    {
        CreateMap<CreateEditSprayCuringClientViewModel, CreateUpdateSprayCuringClientDto>();
        CreateMap<SprayCuringClientDto, CreateEditSprayCuringClientViewModel>();
        CreateMap<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>();
        CreateMap<SprayCuringClientNodeDto, CreateEditSprayCuringClientNodeViewModel>();
        CreateMap<CreateEditSprayCuringClientRuleViewModel, CreateUpdateSprayCuringClientRuleDto>();
        CreateMap<SprayCuringClientRuleDto, CreateEditSprayCuringClientRuleViewModel>();
        CreateMap<CreateEditSprayCuringTempHumidityClientViewModel, CreateUpdateSprayCuringTempHumidityClientDto>();
        CreateMap<SprayCuringTempHumidityClientDto, CreateEditSprayCuringTempHumidityClientViewModel>();
        CreateMap<CreateSprayCuringClientAutoTimeViewModel, CreateSprayCuringClientAutoTimeDto>();
    }
}
