// Stand-in for ABP's MVC controller base (Volo.Abp.AspNetCore.Mvc is not served): only the
// member the module's controllers use.
using System;
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    public Type LocalizationResource { get; set; }
}
