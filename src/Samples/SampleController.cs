/*
 * Exposes the sample service over HTTP by passing each call to the injected ISampleAppService. The
 * open route and the authorized route return the same data and differ only in whether the caller
 * must be authenticated.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.XTime.Module.Localization;
using QuaviNia.XTime.Module;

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

    /// <summary>
    /// Public endpoint at the base route; it carries no Authorize attribute.
    /// </summary>
    [HttpGet]
    public async Task<SampleDto> GetAsync()
    {
        return await _sampleAppService.GetAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Same call as GetAsync; the only difference is that Authorize rejects anonymous callers
    /// before it runs.
    /// </summary>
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
