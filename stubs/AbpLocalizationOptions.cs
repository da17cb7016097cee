// Stand-in for ABP's localization options (Volo.Abp.Localization is not served): a resource
// registry whose resources record the base resources they fall back to.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Get<TResource>()
    {
        if (!TryGetValue(typeof(TResource), out var resource))
        {
            this[typeof(TResource)] = resource = new LocalizationResource();
        }

        return resource;
    }
}

public class LocalizationResource
{
    public List<Type> BaseResourceTypes { get; } = new();

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }
}
