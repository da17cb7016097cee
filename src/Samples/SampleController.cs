/*
 * Exposes the sample service over HTTP by passing each call to the injected ISampleAppService. The
 * open route and the authorized route return the same data and differ only in whether the caller
 * must be authenticated.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;

namespace QuaviNia.XTime.Module.Samples;

[RemoteService(Name = "Module")]
[Area("module")]
[Route("api/Module/sample")]
public class SampleController : ModuleController, ISampleAppService
{
    private readonly ISampleAppService _sampleAppService;

    public SampleController(ISampleAppService sampleAppService)
    {
        _sampleAppService = sampleAppService;
    }

    [HttpGet]
    public async Task<SampleDto> GetAsync()
    {
        return await _sampleAppService.GetAsync().ConfigureAwait(false);
    }

    [HttpGet]
    [Route ("authorized")]
    [Authorize]
    public async Task<SampleDto> GetAuthorizedAsync()
    {
        // Calls the same GetAsync as the open route, so only the Authorize attribute sets the two
        // routes apart.
        return await _sampleAppService.GetAsync().ConfigureAwait(false);
    }
}
