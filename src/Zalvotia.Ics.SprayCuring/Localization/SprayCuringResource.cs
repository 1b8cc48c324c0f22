namespace Zalvotia.Ics.SprayCuring.Localization;

/// <summary>
/// The module's localization resource: its texts are in SprayCuringResource.resx beside it.
/// </summary>
public class SprayCuringResource
{
}
