// Stand-in for ABP's shared UI text resource (Volo.Abp.UI is not served): an empty resource type.
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
